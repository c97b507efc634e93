// Written for the build: the module's Properties.Resources, which its views, presenters and grid builders read and no file of the
// first commit holds (no Resources.Designer.cs or .resx came with the part); laid out as the other modules' Resources.Designer.cs.
// The strings are in Resources.resx beside it (texts from the same names in other modules, else from the name); no images are in
// the source, so the bitmaps and icons read as null.
namespace CYRETIX.Sequoia.Client.Customs.UK.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Static class that turns fixed keys into lookups on one ResourceManager. It holds no texts or
    /// images itself: each member below returns what the manager finds for its key at the moment it
    /// is read. Being internal, it can be reached only from code inside this assembly.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Holds the lazily built manager. It is null until the first read of ResourceManager and
        /// then keeps that instance while the type stays loaded. Because it is static, every caller
        /// and every thread shares it.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Every string and bitmap member below reads through this property, so the first member
        /// read builds the manager. Callers can also use it directly, for example GetString(key,
        /// someCulture), to read one text in a culture other than Culture without changing the
        /// shared setting.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            // The getter builds the manager on demand, so merely loading the type does not touch
            // the assembly's embedded resources.
            get
            {
                // The null test makes construction lazy and keeps a single manager in use. Without
                // it, each read would build a new manager and throw away the resource sets the
                // previous one had already loaded and cached.
                if (resourceMan == null)
                {
                    // The base name must match the manifest name of the embedded .resources
                    // stream: root namespace, folder, then file name without extension. If they
                    // differ, construction still succeeds, but the first GetString or GetObject
                    // throws MissingManifestResourceException. Passing this type's assembly makes
                    // it the neutral source. Satellite assemblies for other cultures are probed
                    // relative to it, for example a de-DE subfolder, then de.
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources", typeof(Resources).Assembly);
                }

                // Every read after the first returns the instance stored above, so all lookups
                // share one set of cached resource sets per culture.
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture is handed to every lookup below. Left at its default of null, ResourceManager
        /// uses the calling thread's CurrentUICulture, so two threads with different UI cultures
        /// can get different texts from the same member. Once set it applies to every thread: with
        /// fr-FR each lookup tries fr-FR, then fr, then the neutral set, until Culture is set back
        /// to null.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Every string member follows this pattern. GetString looks up the exact key in the
        /// resource set for Culture and falls back through the parent cultures to the neutral set.
        /// Matching is ordinal and case-sensitive, because IgnoreCase is left false. A key found in
        /// no set returns null; it does not throw.
        /// </summary>
        internal static string AcceptanceTimeColumnCaption { get { return ResourceManager.GetString("AcceptanceTimeColumnCaption", Culture); } }

        /// <summary>
        /// The trailing underscore is part of the key as well as the property name. An entry named
        /// without it would not match, and this member would return null.
        /// </summary>
        internal static string AccountShortCodeLookupCaption_ { get { return ResourceManager.GetString("AccountShortCodeLookupCaption_", Culture); } }

        /// <summary>
        /// GetString throws InvalidOperationException when the entry under a key holds something
        /// other than a string. A key that held an image would make a string member like this one
        /// throw when read, rather than return null.
        /// </summary>
        internal static string AccountShortCodeLookupDescription { get { return ResourceManager.GetString("AccountShortCodeLookupDescription", Culture); } }

        /// <summary>
        /// Each read repeats the lookup. Only the first read in a given culture loads that
        /// culture's resource set from the assembly; later reads hit the manager's in-memory cache.
        /// </summary>
        internal static string AccountShortCodeLookupGridBuilderName { get { return ResourceManager.GetString("AccountShortCodeLookupGridBuilderName", Culture); } }

        /// <summary>
        /// Key and property name share one spelling, but the key is a string literal. Renaming the
        /// property leaves lookups working, while renaming the resx entry without editing this
        /// literal makes the member return null.
        /// </summary>
        internal static string AccountSpecificAiStatementCodeColumnCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementCodeColumnCaption", Culture); } }

        internal static string AccountSpecificAiStatementDescriptionColumnCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementDescriptionColumnCaption", Culture); } }

        /// <summary>
        /// Members with a common prefix, such as the AccountSpecificAiStatementListPresenter group,
        /// are independent keys. Editing one entry in the resx leaves its neighbours unchanged.
        /// </summary>
        internal static string AccountSpecificAiStatementListPresenterDeleteCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterDeleteCaption", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterDeleteMessageCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterDeleteMessageCaption", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterDeletePrompt { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterDeletePrompt", Culture); } }

        /// <summary>
        /// Members only read; nothing in the class can set a text at run time. A different wording
        /// goes in the resx entry, or in a satellite resx for one culture.
        /// </summary>
        internal static string AccountSpecificAiStatementListPresenterMultipleRecordsSelectedMessage { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterMultipleRecordsSelectedMessage", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterNewButtonCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterNewButtonCaption", Culture); } }

        /// <summary>
        /// Fallback works key by key. A satellite that holds only some keys still serves the rest
        /// from the neutral set. With Culture at de, a key missing from the de satellite comes from
        /// the neutral resources, while the keys present in de come from de.
        /// </summary>
        internal static string AccountSpecificAiStatementListPresenterNoAiStatementSelectedMessage { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterNoAiStatementSelectedMessage", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterNodeName { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterNodeName", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterOpenButtonCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterOpenButtonCaption", Culture); } }

        internal static string AccountSpecificAiStatementListPresenterOpenMessageCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementListPresenterOpenMessageCaption", Culture); } }

        internal static string AccountSpecificAiStatementTextColumnCaption { get { return ResourceManager.GetString("AccountSpecificAiStatementTextColumnCaption", Culture); } }

        /// <summary>
        /// The member order is ordinal by key, uppercase before lowercase, and has no effect on
        /// lookup. A new entry only needs a resx key and a member whose literal matches it, in any
        /// position.
        /// </summary>
        internal static string AccountSpecificCrmCpcDefaultListPresenterDeleteMessage { get { return ResourceManager.GetString("AccountSpecificCrmCpcDefaultListPresenterDeleteMessage", Culture); } }

        /// <summary>
        /// The text comes back exactly as stored. No trimming, formatting or substitution happens
        /// here, so any placeholder markers in the entry reach the caller unchanged.
        /// </summary>
        internal static string AccountSpecificCrmCpcDefaultListPresenterDuplicateCpcMessage { get { return ResourceManager.GetString("AccountSpecificCrmCpcDefaultListPresenterDuplicateCpcMessage", Culture); } }

        internal static string AccountSpecificCrmCpcDefaultListPresenterName { get { return ResourceManager.GetString("AccountSpecificCrmCpcDefaultListPresenterName", Culture); } }

        /// <summary>
        /// The value is read through Culture, not a culture passed by the caller. A grid built
        /// after Culture changes gets the new text, while one built before keeps the string it
        /// already read.
        /// </summary>
        internal static string AccountSpecificCrmDocumentListCodeColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListCodeColumnName", Culture); } }

        internal static string AccountSpecificCrmDocumentListDescriptionColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListDescriptionColumnName", Culture); } }

        internal static string AccountSpecificCrmDocumentListPartColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPartColumnName", Culture); } }

        /// <summary>
        /// Reading this member does not check that the entry is non-empty. An empty string in the
        /// resx comes back as an empty string, and a missing entry comes back as null.
        /// </summary>
        internal static string AccountSpecificCrmDocumentListPresenterDeleteButtonCaption { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPresenterDeleteButtonCaption", Culture); } }

        internal static string AccountSpecificCrmDocumentListPresenterDeletePrompt { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPresenterDeletePrompt", Culture); } }

        internal static string AccountSpecificCrmDocumentListPresenterNewButtonCaption { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPresenterNewButtonCaption", Culture); } }

        internal static string AccountSpecificCrmDocumentListPresenterNodeName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPresenterNodeName", Culture); } }

        internal static string AccountSpecificCrmDocumentListPresenterOpenButtonCaption { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListPresenterOpenButtonCaption", Culture); } }

        internal static string AccountSpecificCrmDocumentListQuantityColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListQuantityColumnName", Culture); } }

        internal static string AccountSpecificCrmDocumentListReasonColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListReasonColumnName", Culture); } }

        internal static string AccountSpecificCrmDocumentListReferenceColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListReferenceColumnName", Culture); } }

        internal static string AccountSpecificCrmDocumentListStatusColumnName { get { return ResourceManager.GetString("AccountSpecificCrmDocumentListStatusColumnName", Culture); } }

        /// <summary>
        /// The key is matched exactly and ordinally, so the casing of inner parts such as Dan must
        /// match the resx entry. DanDirect and Dandirect would be different keys.
        /// </summary>
        internal static string AccountSpecificDeclarationDefaultEditorDanDirect { get { return ResourceManager.GetString("AccountSpecificDeclarationDefaultEditorDanDirect", Culture); } }

        internal static string AccountSpecificDeclarationDefaultEditorDanIndirect { get { return ResourceManager.GetString("AccountSpecificDeclarationDefaultEditorDanIndirect", Culture); } }

        /// <summary>
        /// This key is independent of the two Dan keys above it, even though they share the
        /// AccountSpecificDeclarationDefaultEditor prefix. Deleting either of them from the resx
        /// leaves this one readable.
        /// </summary>
        internal static string AccountSpecificDeclarationDefaultEditorNodeName { get { return ResourceManager.GetString("AccountSpecificDeclarationDefaultEditorNodeName", Culture); } }

        internal static string AccountSpecificItemFavouritesNodeName { get { return ResourceManager.GetString("AccountSpecificItemFavouritesNodeName", Culture); } }

        /// <summary>
        /// Like every member here, this is static and computed on each call. There is no field
        /// backing it, so no text is held in memory by this class between reads.
        /// </summary>
        internal static string AccountSpecificTemplateListPresenterCreateDeclarationButtonCaption { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterCreateDeclarationButtonCaption", Culture); } }

        internal static string AccountSpecificTemplateListPresenterDeleteButtonCaption { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterDeleteButtonCaption", Culture); } }

        internal static string AccountSpecificTemplateListPresenterNewButtonCaption { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterNewButtonCaption", Culture); } }

        /// <summary>
        /// NewTemplateMessage and NewTemplateMessageCaption, below, are separate keys. One lookup
        /// never returns the other's text, even when the first is missing.
        /// </summary>
        internal static string AccountSpecificTemplateListPresenterNewTemplateMessage { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterNewTemplateMessage", Culture); } }

        internal static string AccountSpecificTemplateListPresenterNewTemplateMessageCaption { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterNewTemplateMessageCaption", Culture); } }

        internal static string AccountSpecificTemplateListPresenterNodeName { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterNodeName", Culture); } }

        internal static string AccountSpecificTemplateListPresenterOpenButtonCaption { get { return ResourceManager.GetString("AccountSpecificTemplateListPresenterOpenButtonCaption", Culture); } }

        /// <summary>
        /// The manager's internal cache, not this class, keeps lookups cheap when a list or grid
        /// reads many captions in a row.
        /// </summary>
        internal static string AccountTemplateListLoadingErrorMessage { get { return ResourceManager.GetString("AccountTemplateListLoadingErrorMessage", Culture); } }

        /// <summary>
        /// When Culture is null, the thread making the call decides the culture. Code running on a
        /// background thread whose CurrentUICulture differs from the UI thread's can get a
        /// different text here.
        /// </summary>
        internal static string AddBranchReferenceMessage { get { return ResourceManager.GetString("AddBranchReferenceMessage", Culture); } }

        internal static string AddFromPartyContextMenuCaption { get { return ResourceManager.GetString("AddFromPartyContextMenuCaption", Culture); } }

        internal static string AddNewItemCaption { get { return ResourceManager.GetString("AddNewItemCaption", Culture); } }

        /// <summary>
        /// This key is read like any other string. Its wording, and any name inside it, lives in
        /// the resx, not in code.
        /// </summary>
        internal static string AddQuasalixSupervisingOfficeCaption { get { return ResourceManager.GetString("AddQuasalixSupervisingOfficeCaption", Culture); } }

        internal static string AddQuasalixSupervisingOfficeDescription { get { return ResourceManager.GetString("AddQuasalixSupervisingOfficeDescription", Culture); } }

        /// <summary>
        /// Caption, Description and Text below are three lookups under three keys. A caller that
        /// needs all three makes three calls on the manager.
        /// </summary>
        internal static string AddStandardTaxLinesErrorCaption { get { return ResourceManager.GetString("AddStandardTaxLinesErrorCaption", Culture); } }

        internal static string AddStandardTaxLinesErrorDescription { get { return ResourceManager.GetString("AddStandardTaxLinesErrorDescription", Culture); } }

        internal static string AddStandardTaxLinesErrorText { get { return ResourceManager.GetString("AddStandardTaxLinesErrorText", Culture); } }

        /// <summary>
        /// Key casing differs from AddTaxlinesMainInstruction and AddTaxlinesTitle further down
        /// (Taxlines against TaxLines in other members). Each literal must equal its own resx entry
        /// byte for byte, because the lookup is case-sensitive.
        /// </summary>
        internal static string AddStandardTaxlinesMenuCaption { get { return ResourceManager.GetString("AddStandardTaxlinesMenuCaption", Culture); } }

        /// <summary>
        /// The value is a plain string. The member neither knows nor checks where it ends up,
        /// whether on a button, a label or in a message.
        /// </summary>
        internal static string AddTaxlineCopyToClipboardButton { get { return ResourceManager.GetString("AddTaxlineCopyToClipboardButton", Culture); } }

        internal static string AddTaxlineOkButton { get { return ResourceManager.GetString("AddTaxlineOkButton", Culture); } }

        internal static string AddTaxlinesMainInstruction { get { return ResourceManager.GetString("AddTaxlinesMainInstruction", Culture); } }

        internal static string AddTaxlinesTitle { get { return ResourceManager.GetString("AddTaxlinesTitle", Culture); } }

        /// <summary>
        /// Export, ImportAndExport and Import form three separate keys. The member returns whatever
        /// text the resx stores under each, and maps no value to any other.
        /// </summary>
        internal static string AiStatementCodeAppliesToDataConverterExportDisplayValue { get { return ResourceManager.GetString("AiStatementCodeAppliesToDataConverterExportDisplayValue", Culture); } }

        internal static string AiStatementCodeAppliesToDataConverterImportAndExportDisplayValue { get { return ResourceManager.GetString("AiStatementCodeAppliesToDataConverterImportAndExportDisplayValue", Culture); } }

        internal static string AiStatementCodeAppliesToDataConverterImportDisplayValue { get { return ResourceManager.GetString("AiStatementCodeAppliesToDataConverterImportDisplayValue", Culture); } }

        /// <summary>
        /// A missing entry returns null, not the key name. A caller that shows the result directly
        /// would show nothing rather than a fallback word.
        /// </summary>
        internal static string AiStatementCodeColumnCaption { get { return ResourceManager.GetString("AiStatementCodeColumnCaption", Culture); } }

        internal static string AiStatementCodeImportItemLookupCaption { get { return ResourceManager.GetString("AiStatementCodeImportItemLookupCaption", Culture); } }

        internal static string AiStatementCodeImportItemLookupDescription { get { return ResourceManager.GetString("AiStatementCodeImportItemLookupDescription", Culture); } }

        /// <summary>
        /// HeaderAndItem and Header are different keys even though one is a prefix of the other.
        /// Lookup matches whole keys, never prefixes.
        /// </summary>
        internal static string AiStatementCodeLevelDataConverterHeaderAndItemDisplayValue { get { return ResourceManager.GetString("AiStatementCodeLevelDataConverterHeaderAndItemDisplayValue", Culture); } }

        internal static string AiStatementCodeLevelDataConverterHeaderDisplayValue { get { return ResourceManager.GetString("AiStatementCodeLevelDataConverterHeaderDisplayValue", Culture); } }

        internal static string AiStatementCodeLevelDataConverterItemDisplayValue { get { return ResourceManager.GetString("AiStatementCodeLevelDataConverterItemDisplayValue", Culture); } }

        internal static string AiStatementCodeLookupDescription { get { return ResourceManager.GetString("AiStatementCodeLookupDescription", Culture); } }

        internal static string AiStatementCodeLookupTitle { get { return ResourceManager.GetString("AiStatementCodeLookupTitle", Culture); } }

        /// <summary>
        /// The grid caption is fetched again on every read. If Culture changes while a grid is
        /// open, the caption already shown stays in the old language until it is read again.
        /// </summary>
        internal static string AiStatementGridCaption { get { return ResourceManager.GetString("AiStatementGridCaption", Culture); } }

        internal static string AiStatementLookupCodeColumnCaption { get { return ResourceManager.GetString("AiStatementLookupCodeColumnCaption", Culture); } }

        internal static string AiStatementLookupDescriptionColumnCaption { get { return ResourceManager.GetString("AiStatementLookupDescriptionColumnCaption", Culture); } }

        internal static string AiStatementLookupHeaderColumnCaption { get { return ResourceManager.GetString("AiStatementLookupHeaderColumnCaption", Culture); } }

        internal static string AiStatementLookupItemColumnCaption { get { return ResourceManager.GetString("AiStatementLookupItemColumnCaption", Culture); } }

        internal static string AiStatementLookupNameColumnCaption { get { return ResourceManager.GetString("AiStatementLookupNameColumnCaption", Culture); } }

        internal static string AiStatementTextColumnCaption { get { return ResourceManager.GetString("AiStatementTextColumnCaption", Culture); } }

        /// <summary>
        /// A TypeName entry is read through GetString, so it must be stored as a string. A type or
        /// other object under this key would make the read throw InvalidOperationException.
        /// </summary>
        internal static string AiStatementTypeName { get { return ResourceManager.GetString("AiStatementTypeName", Culture); } }

        /// <summary>
        /// Fallback example: with Culture set to en-GB, the lookup tries an en-GB satellite, then
        /// en, then the neutral resources in this assembly, and returns the first match.
        /// </summary>
        internal static string AirportOfLoadingCaption { get { return ResourceManager.GetString("AirportOfLoadingCaption", Culture); } }

        internal static string AlertsMenuItemCaption { get { return ResourceManager.GetString("AlertsMenuItemCaption", Culture); } }

        internal static string AncilliaryChargesExplanationCaption { get { return ResourceManager.GetString("AncilliaryChargesExplanationCaption", Culture); } }

        internal static string AncilliaryChargesExplanationText { get { return ResourceManager.GetString("AncilliaryChargesExplanationText", Culture); } }

        /// <summary>
        /// Keys are looked up through the manager built with typeof(Resources).Assembly, so only
        /// this assembly and its satellites are searched. An entry with the same key in another
        /// module's resources is never seen here.
        /// </summary>
        internal static string ArriveDeclarationsRoadImportJobListCaption { get { return ResourceManager.GetString("ArriveDeclarationsRoadImportJobListCaption", Culture); } }

        /// <summary>
        /// Activity, Code, LoggingMessage and Message are four keys sharing one prefix. Each call
        /// returns one of them, and nothing here combines them.
        /// </summary>
        internal static string ArrivePreArrivalRoadDeclarationsPresenterErrorActivity { get { return ResourceManager.GetString("ArrivePreArrivalRoadDeclarationsPresenterErrorActivity", Culture); } }

        internal static string ArrivePreArrivalRoadDeclarationsPresenterErrorCode { get { return ResourceManager.GetString("ArrivePreArrivalRoadDeclarationsPresenterErrorCode", Culture); } }

        internal static string ArrivePreArrivalRoadDeclarationsPresenterErrorLoggingMessage { get { return ResourceManager.GetString("ArrivePreArrivalRoadDeclarationsPresenterErrorLoggingMessage", Culture); } }

        internal static string ArrivePreArrivalRoadDeclarationsPresenterErrorMessage { get { return ResourceManager.GetString("ArrivePreArrivalRoadDeclarationsPresenterErrorMessage", Culture); } }

        /// <summary>
        /// Like the other members, this reads via Culture. Texts meant for logs and texts meant for
        /// display are not told apart by this class.
        /// </summary>
        internal static string AssociatedAgentInventoryDeclarationPresenterSaveCaption { get { return ResourceManager.GetString("AssociatedAgentInventoryDeclarationPresenterSaveCaption", Culture); } }

        internal static string AssociatedAgentInventoryDeclarationPresenterSaveFailedMessage { get { return ResourceManager.GetString("AssociatedAgentInventoryDeclarationPresenterSaveFailedMessage", Culture); } }

        internal static string AssociatedAgentInventoryDeclarationPresenterSaveFailedText { get { return ResourceManager.GetString("AssociatedAgentInventoryDeclarationPresenterSaveFailedText", Culture); } }

        /// <summary>
        /// Caption, MainInstruction and MessageText make three lookups. A dialog that uses them all
        /// reads three entries, and any of them may be null on its own if its entry is missing.
        /// </summary>
        internal static string AuthorisedToUseTemplatesInvalidRoleTypeCaption { get { return ResourceManager.GetString("AuthorisedToUseTemplatesInvalidRoleTypeCaption", Culture); } }

        internal static string AuthorisedToUseTemplatesInvalidRoleTypeMainInstruction { get { return ResourceManager.GetString("AuthorisedToUseTemplatesInvalidRoleTypeMainInstruction", Culture); } }

        internal static string AuthorisedToUseTemplatesInvalidRoleTypeMessageText { get { return ResourceManager.GetString("AuthorisedToUseTemplatesInvalidRoleTypeMessageText", Culture); } }

        /// <summary>
        /// Column caption keys are read one at a time. A grid builder that asks for Name, ShortCode
        /// and Tid gets three independent results.
        /// </summary>
        internal static string AuthorisedTraderNameColumnCaption { get { return ResourceManager.GetString("AuthorisedTraderNameColumnCaption", Culture); } }

        internal static string AuthorisedTraderShortCodeColumnCaption { get { return ResourceManager.GetString("AuthorisedTraderShortCodeColumnCaption", Culture); } }

        internal static string AuthorisedTraderTidColumnCaption { get { return ResourceManager.GetString("AuthorisedTraderTidColumnCaption", Culture); } }

        /// <summary>
        /// Setting Culture between two reads, for example while building one grid, can produce
        /// columns in two languages. The class takes no snapshot of the culture.
        /// </summary>
        internal static string BadgeCodeColumnCaption { get { return ResourceManager.GetString("BadgeCodeColumnCaption", Culture); } }

        internal static string BorderTransportModeColumnCaption { get { return ResourceManager.GetString("BorderTransportModeColumnCaption", Culture); } }

        internal static string BranchReferenceAiStatementCodeLookupDescription { get { return ResourceManager.GetString("BranchReferenceAiStatementCodeLookupDescription", Culture); } }

        /// <summary>
        /// This member has the shortest form of the BranchReference family. Longer keys such as
        /// BranchReferenceGridCaption are not found through it, because keys must match whole.
        /// </summary>
        internal static string BranchReferenceCaption { get { return ResourceManager.GetString("BranchReferenceCaption", Culture); } }

        internal static string BranchReferenceDeleteContextMenuCaption { get { return ResourceManager.GetString("BranchReferenceDeleteContextMenuCaption", Culture); } }

        internal static string BranchReferenceGridCaption { get { return ResourceManager.GetString("BranchReferenceGridCaption", Culture); } }

        internal static string BranchReferenceNewContextMenuCaption { get { return ResourceManager.GetString("BranchReferenceNewContextMenuCaption", Culture); } }

        /// <summary>
        /// The text is returned as stored. Any count or list the wording may refer to is not filled
        /// in here.
        /// </summary>
        internal static string BranchReferencesWillBeRemovedCaption { get { return ResourceManager.GetString("BranchReferencesWillBeRemovedCaption", Culture); } }

        internal static string BuyerNameColumnCaption { get { return ResourceManager.GetString("BuyerNameColumnCaption", Culture); } }

        /// <summary>
        /// Long key names cost nothing extra at run time beyond hashing the string for the lookup.
        /// The literal only has to match the resx key exactly.
        /// </summary>
        internal static string C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionCaption { get { return ResourceManager.GetString("C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionCaption", Culture); } }

        internal static string C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionDetail { get { return ResourceManager.GetString("C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionDetail", Culture); } }

        internal static string C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionInstruction { get { return ResourceManager.GetString("C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionInstruction", Culture); } }

        internal static string C21DocumentCodeLookupDescription { get { return ResourceManager.GetString("C21DocumentCodeLookupDescription", Culture); } }

        internal static string C21DocumentCodeLookupTitle { get { return ResourceManager.GetString("C21DocumentCodeLookupTitle", Culture); } }

        /// <summary>
        /// This entry is read as a string, so a value that looks like a number in the resx still
        /// comes back as text.
        /// </summary>
        internal static string C21LevelColumnCaption { get { return ResourceManager.GetString("C21LevelColumnCaption", Culture); } }

        /// <summary>
        /// Keys starting with a digit after a letter, as here, are ordinary keys. The property name
        /// is a valid identifier, and the string literal is what is looked up.
        /// </summary>
        internal static string C88ReportCaption { get { return ResourceManager.GetString("C88ReportCaption", Culture); } }

        internal static string C88ReportPrintedConfirmationMessage { get { return ResourceManager.GetString("C88ReportPrintedConfirmationMessage", Culture); } }

        /// <summary>
        /// When the neutral resources for this base name cannot be found at all, this read, like
        /// every other, throws MissingManifestResourceException from the manager rather than
        /// returning null.
        /// </summary>
        internal static string CalcRevenueCaption { get { return ResourceManager.GetString("CalcRevenueCaption", Culture); } }

        internal static string CalcRevenueInvalidDeclarationTypeMessage { get { return ResourceManager.GetString("CalcRevenueInvalidDeclarationTypeMessage", Culture); } }

        internal static string CalcRevenueInvalidDeclarationTypeMessageText { get { return ResourceManager.GetString("CalcRevenueInvalidDeclarationTypeMessageText", Culture); } }

        internal static string CalcRevenueMissingGatewayMessage { get { return ResourceManager.GetString("CalcRevenueMissingGatewayMessage", Culture); } }

        internal static string CalcRevenueMissingGatewayMessageText { get { return ResourceManager.GetString("CalcRevenueMissingGatewayMessageText", Culture); } }

        /// <summary>
        /// NotAvailableMessageText, OkButtonCaption and the two Window members below are separate
        /// entries that share a prefix.
        /// </summary>
        internal static string CalculateRevenueNotAvailableMessageText { get { return ResourceManager.GetString("CalculateRevenueNotAvailableMessageText", Culture); } }

        internal static string CalculateRevenueNotAvailableOkButtonCaption { get { return ResourceManager.GetString("CalculateRevenueNotAvailableOkButtonCaption", Culture); } }

        internal static string CalculateRevenueNotAvailableQuasalixTradeTariffButtonCaption { get { return ResourceManager.GetString("CalculateRevenueNotAvailableQuasalixTradeTariffButtonCaption", Culture); } }

        internal static string CalculateRevenueNotAvailableWindowCaption { get { return ResourceManager.GetString("CalculateRevenueNotAvailableWindowCaption", Culture); } }

        internal static string CalculateRevenueNotAvailableWindowTitle { get { return ResourceManager.GetString("CalculateRevenueNotAvailableWindowTitle", Culture); } }

        /// <summary>
        /// Branch and non-branch dialog keys differ only by the word Branch. A caller that picks
        /// the wrong member gets the other dialog's text without any error.
        /// </summary>
        internal static string CalculateValidationBranchDialogCaption { get { return ResourceManager.GetString("CalculateValidationBranchDialogCaption", Culture); } }

        internal static string CalculateValidationBranchDialogMessage { get { return ResourceManager.GetString("CalculateValidationBranchDialogMessage", Culture); } }

        internal static string CalculateValidationDialogCaption { get { return ResourceManager.GetString("CalculateValidationDialogCaption", Culture); } }

        internal static string CalculateValidationDialogInstruction { get { return ResourceManager.GetString("CalculateValidationDialogInstruction", Culture); } }

        internal static string CalculateValidationDialogMessage { get { return ResourceManager.GetString("CalculateValidationDialogMessage", Culture); } }

        /// <summary>
        /// CancelButton and CancelButtonCaption are two distinct keys and may hold different texts.
        /// Changing the resx entry for one does not change the other.
        /// </summary>
        internal static string CancelButton { get { return ResourceManager.GetString("CancelButton", Culture); } }

        /// <summary>
        /// This is the second of the two Cancel keys. Lookup never falls from one key to another,
        /// so a missing CancelButtonCaption returns null even when CancelButton exists.
        /// </summary>
        internal static string CancelButtonCaption { get { return ResourceManager.GetString("CancelButtonCaption", Culture); } }

        /// <summary>
        /// The value comes only from the resx. The class has no default string in code to fall back
        /// on.
        /// </summary>
        internal static string CannotDeleteDeclarationMessage { get { return ResourceManager.GetString("CannotDeleteDeclarationMessage", Culture); } }

        internal static string CfspReportingCaption { get { return ResourceManager.GetString("CfspReportingCaption", Culture); } }

        internal static string CfspReportingExplanation { get { return ResourceManager.GetString("CfspReportingExplanation", Culture); } }

        internal static string CfspReportingMessage { get { return ResourceManager.GetString("CfspReportingMessage", Culture); } }

        /// <summary>
        /// The group name is fetched on each read. The manager caches the resource set, not the
        /// result of this member.
        /// </summary>
        internal static string ChiefMenuGroupName { get { return ResourceManager.GetString("ChiefMenuGroupName", Culture); } }

        internal static string ChooseDeclarationReportCaption { get { return ResourceManager.GetString("ChooseDeclarationReportCaption", Culture); } }

        internal static string ChooseDeclarationReportExplanation { get { return ResourceManager.GetString("ChooseDeclarationReportExplanation", Culture); } }

        internal static string ChooseDeclarationReportMessage { get { return ResourceManager.GetString("ChooseDeclarationReportMessage", Culture); } }

        /// <summary>
        /// SelectAllButtonCaption further down and this key are unrelated lookups despite their
        /// matching roles.
        /// </summary>
        internal static string ClearAllButtonCaption { get { return ResourceManager.GetString("ClearAllButtonCaption", Culture); } }

        /// <summary>
        /// First image member: GetObject returns the entry as an object and the cast makes it a
        /// Bitmap. A missing entry gives null, which passes through the cast, so the member returns
        /// null. An entry of another type, such as a string, makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static Bitmap ClearSelection { get { return (Bitmap)ResourceManager.GetObject("ClearSelection", Culture); } }

        /// <summary>
        /// This member is a string read, while ClearSelection just above is an image read. The two
        /// kinds share the manager and Culture but take different paths, GetString against
        /// GetObject.
        /// </summary>
        internal static string ClearedDeclaration { get { return ResourceManager.GetString("ClearedDeclaration", Culture); } }

        internal static string ClearedDeclarationAmendmentQuestion { get { return ResourceManager.GetString("ClearedDeclarationAmendmentQuestion", Culture); } }

        internal static string ClearedDeclarationAmendmentQuestionSave { get { return ResourceManager.GetString("ClearedDeclarationAmendmentQuestionSave", Culture); } }

        internal static string ClearedDeclarationAmendmentTitle { get { return ResourceManager.GetString("ClearedDeclarationAmendmentTitle", Culture); } }

        internal static string ClearedDeclarationAmendmentTitleSave { get { return ResourceManager.GetString("ClearedDeclarationAmendmentTitleSave", Culture); } }

        /// <summary>
        /// The Clone keys below are fetched independently, so a dialog can mix a caption from one
        /// culture's satellite with a message from the neutral set when only some keys are
        /// translated.
        /// </summary>
        internal static string CloneDeclarationMessageCaption { get { return ResourceManager.GetString("CloneDeclarationMessageCaption", Culture); } }

        internal static string CloneDeclarationSelectDeclarationToCopyMessage { get { return ResourceManager.GetString("CloneDeclarationSelectDeclarationToCopyMessage", Culture); } }

        internal static string CloneDeclarationSelectSingleDeclarationToCopyMessage { get { return ResourceManager.GetString("CloneDeclarationSelectSingleDeclarationToCopyMessage", Culture); } }

        internal static string CloneDeclarationUnableToCopyMessage { get { return ResourceManager.GetString("CloneDeclarationUnableToCopyMessage", Culture); } }

        internal static string CloseButtonCaption { get { return ResourceManager.GetString("CloseButtonCaption", Culture); } }

        /// <summary>
        /// A one-word key is looked up like any other. Code and the longer keys that contain it,
        /// such as DocumentCodeColumnCaption, never match each other.
        /// </summary>
        internal static string Code { get { return ResourceManager.GetString("Code", Culture); } }

        /// <summary>
        /// Address and Name, just below, are separate column keys. A grid that shows both makes two
        /// lookups.
        /// </summary>
        internal static string ConsigneeAddressColumnCaption { get { return ResourceManager.GetString("ConsigneeAddressColumnCaption", Culture); } }

        internal static string ConsigneeNameColumnCaption { get { return ResourceManager.GetString("ConsigneeNameColumnCaption", Culture); } }

        internal static string ConsigneePartyCaption { get { return ResourceManager.GetString("ConsigneePartyCaption", Culture); } }

        internal static string ConsigneeShortCodeColumnCaption { get { return ResourceManager.GetString("ConsigneeShortCodeColumnCaption", Culture); } }

        internal static string ConsignorAddressColumnCaption { get { return ResourceManager.GetString("ConsignorAddressColumnCaption", Culture); } }

        internal static string ConsignorNameColumnCaption { get { return ResourceManager.GetString("ConsignorNameColumnCaption", Culture); } }

        internal static string ConsignorPartyCaption { get { return ResourceManager.GetString("ConsignorPartyCaption", Culture); } }

        internal static string ConsignorShortCodeColumnCaption { get { return ResourceManager.GetString("ConsignorShortCodeColumnCaption", Culture); } }

        /// <summary>
        /// The repeated word in the key is part of the literal, so the resx entry must carry it too
        /// for the lookup to succeed.
        /// </summary>
        internal static string ContainerContainerNumbersColumnCaption { get { return ResourceManager.GetString("ContainerContainerNumbersColumnCaption", Culture); } }

        internal static string ContainerTypeName { get { return ResourceManager.GetString("ContainerTypeName", Culture); } }

        internal static string ContainersGridCaption { get { return ResourceManager.GetString("ContainersGridCaption", Culture); } }

        /// <summary>
        /// MainInstruction, MessageText and WindowTitle are three keys. A caller reading them gets
        /// three separate strings and assembles them itself.
        /// </summary>
        internal static string ConvertToIsdMainInstruction { get { return ResourceManager.GetString("ConvertToIsdMainInstruction", Culture); } }

        internal static string ConvertToIsdMessageText { get { return ResourceManager.GetString("ConvertToIsdMessageText", Culture); } }

        internal static string ConvertToIsdWindowTitle { get { return ResourceManager.GetString("ConvertToIsdWindowTitle", Culture); } }

        /// <summary>
        /// The key ends in ContextMenuCaption, but the member returns a plain string. Menu
        /// placement is decided wherever the string is used.
        /// </summary>
        internal static string CopyDeclarationContextMenuCaption { get { return ResourceManager.GetString("CopyDeclarationContextMenuCaption", Culture); } }

        internal static string CopyDeclarationMessageCaption { get { return ResourceManager.GetString("CopyDeclarationMessageCaption", Culture); } }

        internal static string CopyItemCaption { get { return ResourceManager.GetString("CopyItemCaption", Culture); } }

        internal static string CopyItemToTemplateCaption { get { return ResourceManager.GetString("CopyItemToTemplateCaption", Culture); } }

        /// <summary>
        /// The entry is returned without surrounding spaces being added or trimmed. Any spacing
        /// needed before a following name has to be stored in the resx or added by the caller.
        /// </summary>
        internal static string CopyOfPrefix { get { return ResourceManager.GetString("CopyOfPrefix", Culture); } }

        internal static string CopyToTemplateCaption { get { return ResourceManager.GetString("CopyToTemplateCaption", Culture); } }

        /// <summary>
        /// Chief and Country code column keys differ only in their middle word, and each resolves
        /// on its own.
        /// </summary>
        internal static string CountryLookupChiefCodeColumnName { get { return ResourceManager.GetString("CountryLookupChiefCodeColumnName", Culture); } }

        internal static string CountryLookupCountryCodeColumnName { get { return ResourceManager.GetString("CountryLookupCountryCodeColumnName", Culture); } }

        /// <summary>
        /// ErrorMessage and RuleName are separate entries that share the CpcCodeInvalid prefix.
        /// </summary>
        internal static string CpcCodeInvalidErrorMessage { get { return ResourceManager.GetString("CpcCodeInvalidErrorMessage", Culture); } }

        internal static string CpcCodeInvalidRuleName { get { return ResourceManager.GetString("CpcCodeInvalidRuleName", Culture); } }

        internal static string CpcColumnCaption { get { return ResourceManager.GetString("CpcColumnCaption", Culture); } }

        internal static string CpcDoesNotExistRuleName { get { return ResourceManager.GetString("CpcDoesNotExistRuleName", Culture); } }

        /// <summary>
        /// Every read calls ResourceManager, which on its first use runs the lazy construction
        /// above. No member assumes the manager already exists.
        /// </summary>
        internal static string CreateDeclarationFromTemplateCaption { get { return ResourceManager.GetString("CreateDeclarationFromTemplateCaption", Culture); } }

        internal static string CreateFsdDeclarationMessageCaption { get { return ResourceManager.GetString("CreateFsdDeclarationMessageCaption", Culture); } }

        internal static string CreateInventoryLinkedDeclarationCaption { get { return ResourceManager.GetString("CreateInventoryLinkedDeclarationCaption", Culture); } }

        internal static string CreateInventoryLinkedDeclarationValidationFailureMessage { get { return ResourceManager.GetString("CreateInventoryLinkedDeclarationValidationFailureMessage", Culture); } }

        internal static string CreateNewFsdCaption { get { return ResourceManager.GetString("CreateNewFsdCaption", Culture); } }

        /// <summary>
        /// The Cds and Chief button keys are siblings. A satellite may translate one and not the
        /// other, and the untranslated one then comes from the neutral set.
        /// </summary>
        internal static string CreateNewFsdCdsButtonCaption { get { return ResourceManager.GetString("CreateNewFsdCdsButtonCaption", Culture); } }

        internal static string CreateNewFsdChiefButtonCaption { get { return ResourceManager.GetString("CreateNewFsdChiefButtonCaption", Culture); } }

        internal static string CreateNewFsdQuestion { get { return ResourceManager.GetString("CreateNewFsdQuestion", Culture); } }

        /// <summary>
        /// The value is fetched through the same Culture as every other column caption, so a grid
        /// built with a fixed Culture shows all its headers in that one language.
        /// </summary>
        internal static string CreatedByColumnCaption { get { return ResourceManager.GetString("CreatedByColumnCaption", Culture); } }

        internal static string CreatedOnColumnCaption { get { return ResourceManager.GetString("CreatedOnColumnCaption", Culture); } }

        /// <summary>
        /// Long compound keys are still single keys. The manager does not split them on any
        /// separator.
        /// </summary>
        internal static string CrmCfspDefaultBranchReferenceGridBuilderCodeColumnCaption { get { return ResourceManager.GetString("CrmCfspDefaultBranchReferenceGridBuilderCodeColumnCaption", Culture); } }

        internal static string CrmCfspDefaultBranchReferenceGridBuilderCustomerColumnCaption { get { return ResourceManager.GetString("CrmCfspDefaultBranchReferenceGridBuilderCustomerColumnCaption", Culture); } }

        internal static string CrmCpcDefaultViewCaption { get { return ResourceManager.GetString("CrmCpcDefaultViewCaption", Culture); } }

        /// <summary>
        /// Although the key ends in Format, the member applies no formatting. The stored text is
        /// returned as it is, and filling any placeholders is up to the caller.
        /// </summary>
        internal static string CrmFavouriteLookupContentPresenterErrorMessageFormat { get { return ResourceManager.GetString("CrmFavouriteLookupContentPresenterErrorMessageFormat", Culture); } }

        internal static string CrmFavouritesCommodityCodeCaption { get { return ResourceManager.GetString("CrmFavouritesCommodityCodeCaption", Culture); } }

        internal static string CrmFavouritesDestinationCountryCaption { get { return ResourceManager.GetString("CrmFavouritesDestinationCountryCaption", Culture); } }

        internal static string CrmFavouritesGoodsDescriptionCaption { get { return ResourceManager.GetString("CrmFavouritesGoodsDescriptionCaption", Culture); } }

        internal static string CrmFavouritesMenuCaption { get { return ResourceManager.GetString("CrmFavouritesMenuCaption", Culture); } }

        internal static string CrmLookupFavouritesDescription { get { return ResourceManager.GetString("CrmLookupFavouritesDescription", Culture); } }

        /// <summary>
        /// The caption comes from the resx at each read, so two menus built after a Culture change
        /// can show different words for this key.
        /// </summary>
        internal static string CustomsMenuCaption { get { return ResourceManager.GetString("CustomsMenuCaption", Culture); } }

        internal static string CustomsTariffBrowserCaption { get { return ResourceManager.GetString("CustomsTariffBrowserCaption", Culture); } }

        internal static string CustomsTariffMenuCaption { get { return ResourceManager.GetString("CustomsTariffMenuCaption", Culture); } }

        /// <summary>
        /// Declarant, Consignee and Consignor party captions are separate keys. None of them
        /// defaults to another.
        /// </summary>
        internal static string DeclarantPartyCaption { get { return ResourceManager.GetString("DeclarantPartyCaption", Culture); } }

        /// <summary>
        /// The literal is matched exactly, so the resx key must carry the same letters as this
        /// string for the lookup to find it.
        /// </summary>
        internal static string DeclarationCeationFromTemplateViewTabCaption { get { return ResourceManager.GetString("DeclarationCeationFromTemplateViewTabCaption", Culture); } }

        internal static string DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdCaption { get { return ResourceManager.GetString("DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdCaption", Culture); } }

        internal static string DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdDetail { get { return ResourceManager.GetString("DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdDetail", Culture); } }

        internal static string DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdMessage { get { return ResourceManager.GetString("DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdMessage", Culture); } }

        /// <summary>
        /// The context menu caption is read as a string. An entry holding anything else makes this
        /// read throw InvalidOperationException.
        /// </summary>
        internal static string DeclarationContextMenuCaption { get { return ResourceManager.GetString("DeclarationContextMenuCaption", Culture); } }

        internal static string DeclarationCreationDeclarationTypeViewTabCaption { get { return ResourceManager.GetString("DeclarationCreationDeclarationTypeViewTabCaption", Culture); } }

        internal static string DeclarationCreationGroupExportLabel { get { return ResourceManager.GetString("DeclarationCreationGroupExportLabel", Culture); } }

        internal static string DeclarationCreationGroupImportLabel { get { return ResourceManager.GetString("DeclarationCreationGroupImportLabel", Culture); } }

        internal static string DeclarationCreationGroupUkChiefLabel { get { return ResourceManager.GetString("DeclarationCreationGroupUkChiefLabel", Culture); } }

        /// <summary>
        /// Caption, Instruction and Message under the same long prefix are three lookups. A dialog
        /// built from them sees null for any one missing.
        /// </summary>
        internal static string DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesCaption { get { return ResourceManager.GetString("DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesCaption", Culture); } }

        internal static string DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesInstruction { get { return ResourceManager.GetString("DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesInstruction", Culture); } }

        internal static string DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesMessage { get { return ResourceManager.GetString("DeclarationCreationPresenterCreateNewDeclarationCommandHandlerCannotUseTemplatesMessage", Culture); } }

        /// <summary>
        /// DlgTitle and ReferenceLabel, just below, are independent entries.
        /// </summary>
        internal static string DeclarationCreationUcrDlgTitle { get { return ResourceManager.GetString("DeclarationCreationUcrDlgTitle", Culture); } }

        internal static string DeclarationCreationUcrReferenceLabel { get { return ResourceManager.GetString("DeclarationCreationUcrReferenceLabel", Culture); } }

        internal static string DeclarationCreationViewCaption { get { return ResourceManager.GetString("DeclarationCreationViewCaption", Culture); } }

        internal static string DeclarationCreationViewTitleBarDescription { get { return ResourceManager.GetString("DeclarationCreationViewTitleBarDescription", Culture); } }

        internal static string DeclarationCreationViewTitleBarTitle { get { return ResourceManager.GetString("DeclarationCreationViewTitleBarTitle", Culture); } }

        /// <summary>
        /// This key is long but case-sensitive like all the others. A resx entry differing only in
        /// the case of one letter would not be found.
        /// </summary>
        internal static string DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationCaption { get { return ResourceManager.GetString("DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationCaption", Culture); } }

        internal static string DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationDetail { get { return ResourceManager.GetString("DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationDetail", Culture); } }

        internal static string DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationInstruction { get { return ResourceManager.GetString("DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationInstruction", Culture); } }

        internal static string DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationMainInstruction { get { return ResourceManager.GetString("DeclarationEditorHostPresenterCopyDeclarationCommandHandlerNotAuthorisedToCreateDeclarationMainInstruction", Culture); } }

        /// <summary>
        /// The value is fetched fresh each time, so a label reused in a list shows whichever
        /// culture is current when each row reads it.
        /// </summary>
        internal static string DeclarationErrorItemLabel { get { return ResourceManager.GetString("DeclarationErrorItemLabel", Culture); } }

        internal static string DeclarationGatewayResolverUnabletoDetermineGatewayCaption { get { return ResourceManager.GetString("DeclarationGatewayResolverUnabletoDetermineGatewayCaption", Culture); } }

        internal static string DeclarationGatewayResolverUnabletoDetermineGatewayInstruction { get { return ResourceManager.GetString("DeclarationGatewayResolverUnabletoDetermineGatewayInstruction", Culture); } }

        internal static string DeclarationGatewayResolverUnabletoDetermineGatewayMessage { get { return ResourceManager.GetString("DeclarationGatewayResolverUnabletoDetermineGatewayMessage", Culture); } }

        /// <summary>
        /// ErrorMessage and RuleName here form a pair of keys. The validation that uses them is not
        /// part of this class.
        /// </summary>
        internal static string DeclarationHeaderWarehouseSiteValidationRuleErrorMessage { get { return ResourceManager.GetString("DeclarationHeaderWarehouseSiteValidationRuleErrorMessage", Culture); } }

        internal static string DeclarationHeaderWarehouseSiteValidationRuleName { get { return ResourceManager.GetString("DeclarationHeaderWarehouseSiteValidationRuleName", Culture); } }

        /// <summary>
        /// The default caption is only a stored string. The class decides nothing about when it is
        /// used instead of another caption.
        /// </summary>
        internal static string DeclarationHostViewDefaultCaption { get { return ResourceManager.GetString("DeclarationHostViewDefaultCaption", Culture); } }

        internal static string DeclarationItemAddItemsFromTemplateCaption { get { return ResourceManager.GetString("DeclarationItemAddItemsFromTemplateCaption", Culture); } }

        internal static string DeclarationItemAddItemsFromTemplateContextMenuCaption { get { return ResourceManager.GetString("DeclarationItemAddItemsFromTemplateContextMenuCaption", Culture); } }

        internal static string DeclarationItemCopyItemContextMenuCaption { get { return ResourceManager.GetString("DeclarationItemCopyItemContextMenuCaption", Culture); } }

        internal static string DeclarationItemCopyItemToTemplateContextMenuCaption { get { return ResourceManager.GetString("DeclarationItemCopyItemToTemplateContextMenuCaption", Culture); } }

        internal static string DeclarationItemFecConfirmationContextMenuCaption { get { return ResourceManager.GetString("DeclarationItemFecConfirmationContextMenuCaption", Culture); } }

        /// <summary>
        /// The Caption, Instruction and Message trio is looked up separately, as for the other
        /// dialog keys.
        /// </summary>
        internal static string DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetCaption { get { return ResourceManager.GetString("DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetCaption", Culture); } }

        internal static string DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetInstruction { get { return ResourceManager.GetString("DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetInstruction", Culture); } }

        internal static string DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetMessage { get { return ResourceManager.GetString("DeclarationItemPresenterItemPriceChangedInvoiceAmountCurrencyNotSetMessage", Culture); } }

        /// <summary>
        /// TypeName entries are read as strings, the same as captions.
        /// </summary>
        internal static string DeclarationItemTypeName { get { return ResourceManager.GetString("DeclarationItemTypeName", Culture); } }

        /// <summary>
        /// ItemCount is returned as text. No number is inserted here.
        /// </summary>
        internal static string DeclarationItemViewItemCount { get { return ResourceManager.GetString("DeclarationItemViewItemCount", Culture); } }

        internal static string DeclarationMainPagePresenterReportsButtonCaption { get { return ResourceManager.GetString("DeclarationMainPagePresenterReportsButtonCaption", Culture); } }

        /// <summary>
        /// Category keys are ordinary string entries.
        /// </summary>
        internal static string DeclarationMenuDeclarationCategory { get { return ResourceManager.GetString("DeclarationMenuDeclarationCategory", Culture); } }

        internal static string DeclarationModeAndTypeAuthorisationProviderNoBadgeCodeSpecifiedErrorMessage { get { return ResourceManager.GetString("DeclarationModeAndTypeAuthorisationProviderNoBadgeCodeSpecifiedErrorMessage", Culture); } }

        internal static string DeclarationReportCaption { get { return ResourceManager.GetString("DeclarationReportCaption", Culture); } }

        internal static string DeclarationReportDescription { get { return ResourceManager.GetString("DeclarationReportDescription", Culture); } }

        /// <summary>
        /// The DeclarationReportGridBuilder family is one key per column. Adding a column means
        /// adding both a resx entry and a member whose literal equals its key.
        /// </summary>
        internal static string DeclarationReportGridBuildeDiscountCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuildeDiscountCurrencyCaption", Culture); } }

        /// <summary>
        /// The column caption follows Culture, so a report grid built with Culture set to de reads
        /// each caption from the de satellite where present and from the neutral set otherwise.
        /// </summary>
        internal static string DeclarationReportGridBuilderAcceptanceDateTimeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderAcceptanceDateTimeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderAdditionalCode1Caption { get { return ResourceManager.GetString("DeclarationReportGridBuilderAdditionalCode1Caption", Culture); } }

        internal static string DeclarationReportGridBuilderAdditionalCode2Caption { get { return ResourceManager.GetString("DeclarationReportGridBuilderAdditionalCode2Caption", Culture); } }

        internal static string DeclarationReportGridBuilderAirTransportCostsCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderAirTransportCostsCaption", Culture); } }

        /// <summary>
        /// This key is itself a prefix of the column keys that follow, but lookup matches whole
        /// keys, so it returns only its own entry.
        /// </summary>
        internal static string DeclarationReportGridBuilderCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderCaption", Culture); } }

        internal static string DeclarationReportGridBuilderCommodityCodeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderCommodityCodeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderConsigneeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderConsigneeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderConsigneeEoriCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderConsigneeEoriCaption", Culture); } }

        internal static string DeclarationReportGridBuilderConsigneeNameCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderConsigneeNameCaption", Culture); } }

        internal static string DeclarationReportGridBuilderConsignorEoriCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderConsignorEoriCaption", Culture); } }

        internal static string DeclarationReportGridBuilderConsignorNameCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderConsignorNameCaption", Culture); } }

        internal static string DeclarationReportGridBuilderContainersCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderContainersCaption", Culture); } }

        internal static string DeclarationReportGridBuilderCreatedCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderCreatedCaption", Culture); } }

        internal static string DeclarationReportGridBuilderCustomerCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderCustomerCaption", Culture); } }

        internal static string DeclarationReportGridBuilderCustomsProcedureCodeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderCustomsProcedureCodeCaption", Culture); } }

        /// <summary>
        /// EoriCaption and NameCaption for the same party are two keys, read in two calls.
        /// </summary>
        internal static string DeclarationReportGridBuilderDeclarantEoriCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDeclarantEoriCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDeclarantNameCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDeclarantNameCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDeclarationTypeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDeclarationTypeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDescriptionCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDescriptionCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDestinationCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDestinationCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDestinationCountryCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDestinationCountryCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDiscountAmountCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDiscountAmountCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDiscountExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDiscountExchangeRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDiscountPercentCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDiscountPercentCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDispatchCountryCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDispatchCountryCaption", Culture); } }

        /// <summary>
        /// DucrCaption and DucrPartCaption are separate lookups. One never falls back to the other.
        /// </summary>
        internal static string DeclarationReportGridBuilderDucrCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDucrCaption", Culture); } }

        internal static string DeclarationReportGridBuilderDucrPartCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderDucrPartCaption", Culture); } }

        internal static string DeclarationReportGridBuilderEntryReferenceCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderEntryReferenceCaption", Culture); } }

        internal static string DeclarationReportGridBuilderEntryTypeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderEntryTypeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderExitOfficeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderExitOfficeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderFirstDanCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderFirstDanCaption", Culture); } }

        internal static string DeclarationReportGridBuilderFreightApportionmentCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderFreightApportionmentCaption", Culture); } }

        internal static string DeclarationReportGridBuilderFreightChargesCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderFreightChargesCaption", Culture); } }

        internal static string DeclarationReportGridBuilderFreightChargesCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderFreightChargesCurrencyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderFreightChargesExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderFreightChargesExchangeRateCaption", Culture); } }

        /// <summary>
        /// The ColumnCaption suffix belongs to this key only. Neighbouring keys in the family end
        /// in Caption, and each literal matches its own resx entry.
        /// </summary>
        internal static string DeclarationReportGridBuilderGoodsLocationColumnCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderGoodsLocationColumnCaption", Culture); } }

        internal static string DeclarationReportGridBuilderGrossWeightCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderGrossWeightCaption", Culture); } }

        internal static string DeclarationReportGridBuilderHouseColumnCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderHouseColumnCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInlandTransportModeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInlandTransportModeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInsuranceAmountCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInsuranceAmountCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInsuranceCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInsuranceCurrencyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInsuranceExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInsuranceExchangeRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInvoiceCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInvoiceCurrencyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInvoiceExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInvoiceExchangeRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderInvoiceTotalCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderInvoiceTotalCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemCustomsValueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemCustomsValueCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemDutyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemDutyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemDutyRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemDutyRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemLicenceValueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemLicenceValueCaption", Culture); } }

        /// <summary>
        /// The caption is read as text, even though it labels a numeric column. Numbers in the grid
        /// are formatted elsewhere.
        /// </summary>
        internal static string DeclarationReportGridBuilderItemNumberCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemNumberCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemOtherRevenueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemOtherRevenueCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemPriceCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemPriceCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemValueForVatCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemValueForVatCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemVatCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemVatCaption", Culture); } }

        internal static string DeclarationReportGridBuilderItemVatRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderItemVatRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderJobReferenceCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderJobReferenceCaption", Culture); } }

        internal static string DeclarationReportGridBuilderLoadingAirportCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderLoadingAirportCaption", Culture); } }

        /// <summary>
        /// MasterColumnCaption and HouseColumnCaption in this family are independent of the shorter
        /// MasterColumnCaption and HouseColumnCaption members outside it.
        /// </summary>
        internal static string DeclarationReportGridBuilderMasterColumnCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderMasterColumnCaption", Culture); } }

        internal static string DeclarationReportGridBuilderModeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderModeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderNetMassCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderNetMassCaption", Culture); } }

        internal static string DeclarationReportGridBuilderOriginCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderOriginCaption", Culture); } }

        internal static string DeclarationReportGridBuilderOriginCountryCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderOriginCountryCaption", Culture); } }

        internal static string DeclarationReportGridBuilderOtherAmountCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderOtherAmountCaption", Culture); } }

        internal static string DeclarationReportGridBuilderOtherCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderOtherCurrencyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderOtherExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderOtherExchangeRateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderPackagesCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderPackagesCaption", Culture); } }

        internal static string DeclarationReportGridBuilderPreferenceCodeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderPreferenceCodeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderQuotaCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderQuotaCaption", Culture); } }

        internal static string DeclarationReportGridBuilderRepresentationCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderRepresentationCaption", Culture); } }

        /// <summary>
        /// A single key per column keeps each translatable on its own. A satellite can cover only
        /// some report columns, and the rest fall back to the neutral set key by key.
        /// </summary>
        internal static string DeclarationReportGridBuilderRevenuePayableCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderRevenuePayableCaption", Culture); } }

        internal static string DeclarationReportGridBuilderRouteOfEntryCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderRouteOfEntryCaption", Culture); } }

        internal static string DeclarationReportGridBuilderSecondDanCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderSecondDanCaption", Culture); } }

        internal static string DeclarationReportGridBuilderShipperCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderShipperCaption", Culture); } }

        internal static string DeclarationReportGridBuilderSplitColumnCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderSplitColumnCaption", Culture); } }

        internal static string DeclarationReportGridBuilderStatisticalValueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderStatisticalValueCaption", Culture); } }

        internal static string DeclarationReportGridBuilderStatusCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderStatusCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTaxLinesCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTaxLinesCaption", Culture); } }

        internal static string DeclarationReportGridBuilderThirdQuantityCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderThirdQuantityCaption", Culture); } }

        /// <summary>
        /// Total and item-level caption keys do not share entries. TotalCustomsValueCaption and
        /// ItemCustomsValueCaption are looked up separately.
        /// </summary>
        internal static string DeclarationReportGridBuilderTotalCustomsValueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalCustomsValueCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTotalDeferredCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalDeferredCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTotalDutyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalDutyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTotalImmediateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalImmediateCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTotalVatCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalVatCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTotalVatValueCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTotalVatValueCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTraderReferenceCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTraderReferenceCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTransportModeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTransportModeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderTypeCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderTypeCaption", Culture); } }

        internal static string DeclarationReportGridBuilderVatAdjustmentAmountCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderVatAdjustmentAmountCaption", Culture); } }

        internal static string DeclarationReportGridBuilderVatAdjustmentCurrencyCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderVatAdjustmentCurrencyCaption", Culture); } }

        internal static string DeclarationReportGridBuilderVatAdjustmentExchangeRateCaption { get { return ResourceManager.GetString("DeclarationReportGridBuilderVatAdjustmentExchangeRateCaption", Culture); } }

        /// <summary>
        /// This is the last member of the DeclarationReport family. Keys after it start new
        /// prefixes, which matters only for ordering, not for lookup.
        /// </summary>
        internal static string DeclarationReportMenuCaption { get { return ResourceManager.GetString("DeclarationReportMenuCaption", Culture); } }

        /// <summary>
        /// The literal is matched exactly against the resx key, so the key's spelling here and in
        /// the resx must be the same.
        /// </summary>
        internal static string DeclarationSearcBorderTransportModeColumnCaption { get { return ResourceManager.GetString("DeclarationSearcBorderTransportModeColumnCaption", Culture); } }

        internal static string DeclarationSearchLocalReferenceNumberColumnCaption { get { return ResourceManager.GetString("DeclarationSearchLocalReferenceNumberColumnCaption", Culture); } }

        internal static string DeclarationSearchNumberOfItemsCaption { get { return ResourceManager.GetString("DeclarationSearchNumberOfItemsCaption", Culture); } }

        internal static string DeclarationSendByCreatorCaption { get { return ResourceManager.GetString("DeclarationSendByCreatorCaption", Culture); } }

        internal static string DeclarationSendByCreatorMessage { get { return ResourceManager.GetString("DeclarationSendByCreatorMessage", Culture); } }

        internal static string DeclarationSendByCreatorTitle { get { return ResourceManager.GetString("DeclarationSendByCreatorTitle", Culture); } }

        internal static string DeclarationStatusColumnCaption { get { return ResourceManager.GetString("DeclarationStatusColumnCaption", Culture); } }

        /// <summary>
        /// StatusColumnCaption and StatusSummaryColumnCaption are distinct. The longer key is not
        /// found by a lookup for the shorter one, or the reverse.
        /// </summary>
        internal static string DeclarationStatusSummaryColumnCaption { get { return ResourceManager.GetString("DeclarationStatusSummaryColumnCaption", Culture); } }

        /// <summary>
        /// The key ends in Format, but the text is handed back unformatted. Any placeholders stay
        /// as stored until the caller fills them.
        /// </summary>
        internal static string DeclarationSummaryTypeDataConverterFormat { get { return ResourceManager.GetString("DeclarationSummaryTypeDataConverterFormat", Culture); } }

        internal static string DeclarationTypeColumnCaption { get { return ResourceManager.GetString("DeclarationTypeColumnCaption", Culture); } }

        /// <summary>
        /// The DeclarationType description keys each map to one entry. The class keeps no table
        /// from type codes to these members, so choosing among them is left to callers.
        /// </summary>
        internal static string DeclarationTypeEcrDescription { get { return ResourceManager.GetString("DeclarationTypeEcrDescription", Culture); } }

        internal static string DeclarationTypeEfdDescription { get { return ResourceManager.GetString("DeclarationTypeEfdDescription", Culture); } }

        internal static string DeclarationTypeEidrDescription { get { return ResourceManager.GetString("DeclarationTypeEidrDescription", Culture); } }

        internal static string DeclarationTypeElpDescription { get { return ResourceManager.GetString("DeclarationTypeElpDescription", Culture); } }

        internal static string DeclarationTypeEsdDescription { get { return ResourceManager.GetString("DeclarationTypeEsdDescription", Culture); } }

        internal static string DeclarationTypeEspDescription { get { return ResourceManager.GetString("DeclarationTypeEspDescription", Culture); } }

        internal static string DeclarationTypeIcrDescription { get { return ResourceManager.GetString("DeclarationTypeIcrDescription", Culture); } }

        internal static string DeclarationTypeIfdDescription { get { return ResourceManager.GetString("DeclarationTypeIfdDescription", Culture); } }

        internal static string DeclarationTypeIfwDescription { get { return ResourceManager.GetString("DeclarationTypeIfwDescription", Culture); } }

        internal static string DeclarationTypeIsdDescription { get { return ResourceManager.GetString("DeclarationTypeIsdDescription", Culture); } }

        internal static string DeclarationTypeIswDescription { get { return ResourceManager.GetString("DeclarationTypeIswDescription", Culture); } }

        internal static string DeclarationTypeOldDescription { get { return ResourceManager.GetString("DeclarationTypeOldDescription", Culture); } }

        /// <summary>
        /// One description key per declaration type. A missing entry returns null for that type
        /// only.
        /// </summary>
        internal static string DeclarationTypeOliDescription { get { return ResourceManager.GetString("DeclarationTypeOliDescription", Culture); } }

        internal static string DeclarationTypeSfdDescription { get { return ResourceManager.GetString("DeclarationTypeSfdDescription", Culture); } }

        /// <summary>
        /// DeclarationUcrCaption and DeclarationUcrColumnCaption are separate keys, one the prefix
        /// of the other, matched whole.
        /// </summary>
        internal static string DeclarationUcrCaption { get { return ResourceManager.GetString("DeclarationUcrCaption", Culture); } }

        internal static string DeclarationUcrColumnCaption { get { return ResourceManager.GetString("DeclarationUcrColumnCaption", Culture); } }

        internal static string DeclarationUcrCreationCaption { get { return ResourceManager.GetString("DeclarationUcrCreationCaption", Culture); } }

        internal static string DeclarationUcrCreationDescription { get { return ResourceManager.GetString("DeclarationUcrCreationDescription", Culture); } }

        internal static string DeclarationUcrCreationMessage { get { return ResourceManager.GetString("DeclarationUcrCreationMessage", Culture); } }

        /// <summary>
        /// The creation keys share a prefix but not text. MissingTraderReferenceDescription is read
        /// independently of Description above it.
        /// </summary>
        internal static string DeclarationUcrCreationMissingTraderReferenceDescription { get { return ResourceManager.GetString("DeclarationUcrCreationMissingTraderReferenceDescription", Culture); } }

        internal static string DeclarationUcrDetailedQuestion { get { return ResourceManager.GetString("DeclarationUcrDetailedQuestion", Culture); } }

        internal static string DeclarationUcrPartNumberColumnCaption { get { return ResourceManager.GetString("DeclarationUcrPartNumberColumnCaption", Culture); } }

        internal static string DeclarationUcrTitleQuestion { get { return ResourceManager.GetString("DeclarationUcrTitleQuestion", Culture); } }

        /// <summary>
        /// Description and Title are two lookups under the same prefix.
        /// </summary>
        internal static string DefaultWarehouseRemovalCustomerLookupDescription { get { return ResourceManager.GetString("DefaultWarehouseRemovalCustomerLookupDescription", Culture); } }

        internal static string DefaultWarehouseRemovalCustomerLookupTitle { get { return ResourceManager.GetString("DefaultWarehouseRemovalCustomerLookupTitle", Culture); } }

        internal static string DeleteAiStatementMessage { get { return ResourceManager.GetString("DeleteAiStatementMessage", Culture); } }

        internal static string DeleteContainerMessage { get { return ResourceManager.GetString("DeleteContainerMessage", Culture); } }

        internal static string DeleteContextMenuCaption { get { return ResourceManager.GetString("DeleteContextMenuCaption", Culture); } }

        /// <summary>
        /// QuestionPrompt and Title here are separate from PromptDeleteDeclarationMessage further
        /// down. The three keys do not share text.
        /// </summary>
        internal static string DeleteDeclarationQuestionPrompt { get { return ResourceManager.GetString("DeleteDeclarationQuestionPrompt", Culture); } }

        internal static string DeleteDeclarationTitle { get { return ResourceManager.GetString("DeleteDeclarationTitle", Culture); } }

        internal static string DeleteDocumentMessage { get { return ResourceManager.GetString("DeleteDocumentMessage", Culture); } }

        internal static string DeleteItemCaption { get { return ResourceManager.GetString("DeleteItemCaption", Culture); } }

        internal static string DeleteItemFavouriteCaption { get { return ResourceManager.GetString("DeleteItemFavouriteCaption", Culture); } }

        internal static string DeleteItemFavouriteQuestion { get { return ResourceManager.GetString("DeleteItemFavouriteQuestion", Culture); } }

        internal static string DeleteItemMessage { get { return ResourceManager.GetString("DeleteItemMessage", Culture); } }

        internal static string DeleteItineraryMessage { get { return ResourceManager.GetString("DeleteItineraryMessage", Culture); } }

        internal static string DeletePackageMessage { get { return ResourceManager.GetString("DeletePackageMessage", Culture); } }

        internal static string DeletePreviousDocumentMessage { get { return ResourceManager.GetString("DeletePreviousDocumentMessage", Culture); } }

        internal static string DeleteSealMessage { get { return ResourceManager.GetString("DeleteSealMessage", Culture); } }

        internal static string DeleteTaxlineMessage { get { return ResourceManager.GetString("DeleteTaxlineMessage", Culture); } }

        internal static string DeleteTemplateCaption { get { return ResourceManager.GetString("DeleteTemplateCaption", Culture); } }

        internal static string DeleteTemplateContextMenuCaption { get { return ResourceManager.GetString("DeleteTemplateContextMenuCaption", Culture); } }

        internal static string DeleteTemplateMessage { get { return ResourceManager.GetString("DeleteTemplateMessage", Culture); } }

        /// <summary>
        /// This caption key is independent of DeleteContextMenuCaption above. Editing one leaves
        /// the other unchanged.
        /// </summary>
        internal static string DeleteToolbarCaption { get { return ResourceManager.GetString("DeleteToolbarCaption", Culture); } }

        /// <summary>
        /// The key is a single word and is read like any other string entry.
        /// </summary>
        internal static string Designer { get { return ResourceManager.GetString("Designer", Culture); } }

        internal static string DestinationCountryLookupCaption { get { return ResourceManager.GetString("DestinationCountryLookupCaption", Culture); } }

        internal static string DestinationCountryLookupDescription { get { return ResourceManager.GetString("DestinationCountryLookupDescription", Culture); } }

        internal static string DiscountCurrencyCaption { get { return ResourceManager.GetString("DiscountCurrencyCaption", Culture); } }

        internal static string DispatchCountryColumnCaption { get { return ResourceManager.GetString("DispatchCountryColumnCaption", Culture); } }

        internal static string DispatchCountryLookupCaption { get { return ResourceManager.GetString("DispatchCountryLookupCaption", Culture); } }

        internal static string DispatchCountryLookupDescription { get { return ResourceManager.GetString("DispatchCountryLookupDescription", Culture); } }

        /// <summary>
        /// The text comes only from the resx, so a missing entry gives null, with no built-in
        /// wording to fall back on.
        /// </summary>
        internal static string DoNotUpdateDeclarationButtonCaption { get { return ResourceManager.GetString("DoNotUpdateDeclarationButtonCaption", Culture); } }

        /// <summary>
        /// The DocumentCode AppliesTo keys mirror the AiStatementCode ones above but are separate
        /// entries. Changing one family's text does not change the other's.
        /// </summary>
        internal static string DocumentCodeAppliesToDataConverterExportDisplayValue { get { return ResourceManager.GetString("DocumentCodeAppliesToDataConverterExportDisplayValue", Culture); } }

        internal static string DocumentCodeAppliesToDataConverterImportAndExportDisplayValue { get { return ResourceManager.GetString("DocumentCodeAppliesToDataConverterImportAndExportDisplayValue", Culture); } }

        internal static string DocumentCodeAppliesToDataConverterImportDisplayValue { get { return ResourceManager.GetString("DocumentCodeAppliesToDataConverterImportDisplayValue", Culture); } }

        internal static string DocumentCodeColumnCaption { get { return ResourceManager.GetString("DocumentCodeColumnCaption", Culture); } }

        /// <summary>
        /// The casing inside this key must match the resx exactly, Anditem here against AndItem in
        /// the AiStatement key, because lookups are case-sensitive.
        /// </summary>
        internal static string DocumentCodeLevelDataConverterHeaderAnditemDisplayValue { get { return ResourceManager.GetString("DocumentCodeLevelDataConverterHeaderAnditemDisplayValue", Culture); } }

        internal static string DocumentCodeLevelDataConverterHeaderDisplayValue { get { return ResourceManager.GetString("DocumentCodeLevelDataConverterHeaderDisplayValue", Culture); } }

        internal static string DocumentCodeLevelDataConverterItemDisplayValue { get { return ResourceManager.GetString("DocumentCodeLevelDataConverterItemDisplayValue", Culture); } }

        /// <summary>
        /// Caption, CodeColumnCaption, Description and the rest are independent keys under one
        /// prefix.
        /// </summary>
        internal static string DocumentCodeLookupCaption { get { return ResourceManager.GetString("DocumentCodeLookupCaption", Culture); } }

        internal static string DocumentCodeLookupCodeColumnCaption { get { return ResourceManager.GetString("DocumentCodeLookupCodeColumnCaption", Culture); } }

        internal static string DocumentCodeLookupDescription { get { return ResourceManager.GetString("DocumentCodeLookupDescription", Culture); } }

        internal static string DocumentCodeLookupDescriptionColumnCaption { get { return ResourceManager.GetString("DocumentCodeLookupDescriptionColumnCaption", Culture); } }

        internal static string DocumentCodeLookupHeaderColumnCaption { get { return ResourceManager.GetString("DocumentCodeLookupHeaderColumnCaption", Culture); } }

        internal static string DocumentCodeLookupItemColumnCaption { get { return ResourceManager.GetString("DocumentCodeLookupItemColumnCaption", Culture); } }

        internal static string DocumentPartColumnCaption { get { return ResourceManager.GetString("DocumentPartColumnCaption", Culture); } }

        internal static string DocumentQuantityColumnCaption { get { return ResourceManager.GetString("DocumentQuantityColumnCaption", Culture); } }

        internal static string DocumentReasonColumnCaption { get { return ResourceManager.GetString("DocumentReasonColumnCaption", Culture); } }

        internal static string DocumentReferenceColumnCaption { get { return ResourceManager.GetString("DocumentReferenceColumnCaption", Culture); } }

        internal static string DocumentStatusColumnCaption { get { return ResourceManager.GetString("DocumentStatusColumnCaption", Culture); } }

        internal static string DocumentStatusLookupCaption { get { return ResourceManager.GetString("DocumentStatusLookupCaption", Culture); } }

        internal static string DocumentStatusLookupCodeColumnCaption { get { return ResourceManager.GetString("DocumentStatusLookupCodeColumnCaption", Culture); } }

        internal static string DocumentStatusLookupDescription { get { return ResourceManager.GetString("DocumentStatusLookupDescription", Culture); } }

        internal static string DocumentStatusLookupDescriptionColumnCaption { get { return ResourceManager.GetString("DocumentStatusLookupDescriptionColumnCaption", Culture); } }

        /// <summary>
        /// TypeName entries follow the same rules as captions: exact key, string value, null when
        /// absent.
        /// </summary>
        internal static string DocumentTypeName { get { return ResourceManager.GetString("DocumentTypeName", Culture); } }

        internal static string DocumentsGridCaption { get { return ResourceManager.GetString("DocumentsGridCaption", Culture); } }

        /// <summary>
        /// The literal's casing is what is matched. An entry spelled with a different case would
        /// not be found.
        /// </summary>
        internal static string DontSavebuttonCaption { get { return ResourceManager.GetString("DontSavebuttonCaption", Culture); } }

        /// <summary>
        /// The message is returned raw. Any reference to a particular value is not inserted here.
        /// </summary>
        internal static string DuplicateDucrMessage { get { return ResourceManager.GetString("DuplicateDucrMessage", Culture); } }

        internal static string DuplicateQuasalixSupervisingOfficeExplanation { get { return ResourceManager.GetString("DuplicateQuasalixSupervisingOfficeExplanation", Culture); } }

        internal static string DutyAndVatReportErrorCaption { get { return ResourceManager.GetString("DutyAndVatReportErrorCaption", Culture); } }

        /// <summary>
        /// Paid column captions such as Duty, Other, Total and Vat are four keys, one lookup each.
        /// </summary>
        internal static string DutyPaidColumnCaption { get { return ResourceManager.GetString("DutyPaidColumnCaption", Culture); } }

        internal static string EntryAcceptanceTimeColumnCaption { get { return ResourceManager.GetString("EntryAcceptanceTimeColumnCaption", Culture); } }

        internal static string EntryNumberColumnCaption { get { return ResourceManager.GetString("EntryNumberColumnCaption", Culture); } }

        /// <summary>
        /// DatedColumn and ReportNameColumn are two separate entries under the same grid prefix.
        /// </summary>
        internal static string EntryReportsGridBuilderDatedColumn { get { return ResourceManager.GetString("EntryReportsGridBuilderDatedColumn", Culture); } }

        internal static string EntryReportsGridBuilderReportNameColumn { get { return ResourceManager.GetString("EntryReportsGridBuilderReportNameColumn", Culture); } }

        internal static string ExistingFsdDeclarationInstruction { get { return ResourceManager.GetString("ExistingFsdDeclarationInstruction", Culture); } }

        /// <summary>
        /// The member returns only text. Any numbering inside the key name has no meaning to the
        /// lookup.
        /// </summary>
        internal static string ExportDeclarationBox22Label { get { return ResourceManager.GetString("ExportDeclarationBox22Label", Culture); } }

        internal static string ExportDeclarationItemsCommodityCodeColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsCommodityCodeColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsCpcColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsCpcColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsGoodsDescriptionColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsGoodsDescriptionColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsGrossMassColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsGrossMassColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsItemNumberColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsItemNumberColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsItemPriceColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsItemPriceColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsNetMassColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsNetMassColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsStatisticalValueColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsStatisticalValueColumnCaption", Culture); } }

        internal static string ExportDeclarationItemsSupplementaryUnitsColumnCaption { get { return ResourceManager.GetString("ExportDeclarationItemsSupplementaryUnitsColumnCaption", Culture); } }

        internal static string ExporterNameColumnCaption { get { return ResourceManager.GetString("ExporterNameColumnCaption", Culture); } }

        /// <summary>
        /// An activity name is read as a string through the same Culture as the display texts, so
        /// its value changes with Culture like theirs.
        /// </summary>
        internal static string FailedFetchingOfflineEntriesActivityName { get { return ResourceManager.GetString("FailedFetchingOfflineEntriesActivityName", Culture); } }

        internal static string FailureActivityName { get { return ResourceManager.GetString("FailureActivityName", Culture); } }

        internal static string FailureToOpenTemplateMessage { get { return ResourceManager.GetString("FailureToOpenTemplateMessage", Culture); } }

        /// <summary>
        /// A single error message key. It carries no error detail of its own, and any detail must
        /// come from the caller.
        /// </summary>
        internal static string FetchDataErrorMessage { get { return ResourceManager.GetString("FetchDataErrorMessage", Culture); } }

        internal static string FetchingTemplateDataErrorActivityName { get { return ResourceManager.GetString("FetchingTemplateDataErrorActivityName", Culture); } }

        internal static string FindDeclarationCaption { get { return ResourceManager.GetString("FindDeclarationCaption", Culture); } }

        internal static string FindDeclarationMenuCaption { get { return ResourceManager.GetString("FindDeclarationMenuCaption", Culture); } }

        /// <summary>
        /// Currency caption keys such as Freight, Insurance, Other, Vat and Discount are
        /// independent entries.
        /// </summary>
        internal static string FreightChargesCurrencyCaption { get { return ResourceManager.GetString("FreightChargesCurrencyCaption", Culture); } }

        internal static string FsdCalculationViewPresenterMustSelectCalculateInstruction { get { return ResourceManager.GetString("FsdCalculationViewPresenterMustSelectCalculateInstruction", Culture); } }

        internal static string FsdCalculationViewPresenterMustSelectCalculateMessage { get { return ResourceManager.GetString("FsdCalculationViewPresenterMustSelectCalculateMessage", Culture); } }

        internal static string FsdCalculationViewPresenterMustSelectCalculateTitle { get { return ResourceManager.GetString("FsdCalculationViewPresenterMustSelectCalculateTitle", Culture); } }

        /// <summary>
        /// Caption and Description are separate reads. A satellite may translate one and not the
        /// other.
        /// </summary>
        internal static string FsdDeclarationReportCaption { get { return ResourceManager.GetString("FsdDeclarationReportCaption", Culture); } }

        internal static string FsdDeclarationReportDescription { get { return ResourceManager.GetString("FsdDeclarationReportDescription", Culture); } }

        internal static string FsdReportConsigneeEoriCaption { get { return ResourceManager.GetString("FsdReportConsigneeEoriCaption", Culture); } }

        internal static string FsdReportConsigneeNameCaption { get { return ResourceManager.GetString("FsdReportConsigneeNameCaption", Culture); } }

        internal static string FsdReportCustomsStatusCaption { get { return ResourceManager.GetString("FsdReportCustomsStatusCaption", Culture); } }

        internal static string FsdReportDeclarationUcrCaption { get { return ResourceManager.GetString("FsdReportDeclarationUcrCaption", Culture); } }

        internal static string FsdReportEntryAcceptanceTimeCaption { get { return ResourceManager.GetString("FsdReportEntryAcceptanceTimeCaption", Culture); } }

        internal static string FsdReportEntryNumberCaption { get { return ResourceManager.GetString("FsdReportEntryNumberCaption", Culture); } }

        /// <summary>
        /// Each Fsd report key resolves alone. Missing entries give null for those columns only.
        /// </summary>
        internal static string FsdReportIncludeCaption { get { return ResourceManager.GetString("FsdReportIncludeCaption", Culture); } }

        internal static string FsdReportJobReferenceCaption { get { return ResourceManager.GetString("FsdReportJobReferenceCaption", Culture); } }

        internal static string FsdReportPartNoCaption { get { return ResourceManager.GetString("FsdReportPartNoCaption", Culture); } }

        internal static string FsdReportStatusCaption { get { return ResourceManager.GetString("FsdReportStatusCaption", Culture); } }

        internal static string FsdReportTaxPointCaption { get { return ResourceManager.GetString("FsdReportTaxPointCaption", Culture); } }

        internal static string FsdReportTypeCaption { get { return ResourceManager.GetString("FsdReportTypeCaption", Culture); } }

        internal static string FullTemplateListCaption { get { return ResourceManager.GetString("FullTemplateListCaption", Culture); } }

        internal static string FullTemplateListDescription { get { return ResourceManager.GetString("FullTemplateListDescription", Culture); } }

        internal static string FullTemplateListTitle { get { return ResourceManager.GetString("FullTemplateListTitle", Culture); } }

        /// <summary>
        /// Caption, Instruction and Text are the usual three-key dialog set, each read
        /// independently.
        /// </summary>
        internal static string GetListOfRemovalsNotAvailableCaption { get { return ResourceManager.GetString("GetListOfRemovalsNotAvailableCaption", Culture); } }

        internal static string GetListOfRemovalsNotAvailableInstruction { get { return ResourceManager.GetString("GetListOfRemovalsNotAvailableInstruction", Culture); } }

        internal static string GetListOfRemovalsNotAvailableText { get { return ResourceManager.GetString("GetListOfRemovalsNotAvailableText", Culture); } }

        internal static string GoodsLocationCodeColumnCaption { get { return ResourceManager.GetString("GoodsLocationCodeColumnCaption", Culture); } }

        internal static string GoodsLocationColumnCaption { get { return ResourceManager.GetString("GoodsLocationColumnCaption", Culture); } }

        /// <summary>
        /// ButtonCaption, Message and Text under this prefix are independent. The key after them
        /// uses a different prefix and shares nothing with them.
        /// </summary>
        internal static string GoodsLocationIsSouthamptonButtonCaption { get { return ResourceManager.GetString("GoodsLocationIsSouthamptonButtonCaption", Culture); } }

        internal static string GoodsLocationIsSouthamptonMessage { get { return ResourceManager.GetString("GoodsLocationIsSouthamptonMessage", Culture); } }

        internal static string GoodsLocationIsSouthamptonText { get { return ResourceManager.GetString("GoodsLocationIsSouthamptonText", Culture); } }

        internal static string GoodsLocationIsStansteadButtonCaption { get { return ResourceManager.GetString("GoodsLocationIsStansteadButtonCaption", Culture); } }

        internal static string GoodsLocationNameColumnCaption { get { return ResourceManager.GetString("GoodsLocationNameColumnCaption", Culture); } }

        /// <summary>
        /// Image member: the object found under the key is cast to Bitmap. An absent entry yields
        /// null, and a non-image entry makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap GridPrintPreview { get { return (Bitmap)ResourceManager.GetObject("GridPrintPreview", Culture); } }

        /// <summary>
        /// A satellite assembly can hold a culture-specific image under the same key. Images follow
        /// Culture and fallback exactly as strings do.
        /// </summary>
        internal static Bitmap Home { get { return (Bitmap)ResourceManager.GetObject("Home", Culture); } }

        internal static Bitmap Hourglass { get { return (Bitmap)ResourceManager.GetObject("Hourglass", Culture); } }

        /// <summary>
        /// Back to string entries. GetString, not GetObject, is used, so an image stored under this
        /// key would throw InvalidOperationException.
        /// </summary>
        internal static string HouseColumnCaption { get { return ResourceManager.GetString("HouseColumnCaption", Culture); } }

        internal static string IcsColumnCaption { get { return ResourceManager.GetString("IcsColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsCommodityCodeColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsCommodityCodeColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsCpcColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsCpcColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsGoodsDescriptionColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsGoodsDescriptionColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsItemNumberColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsItemNumberColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsItemPriceColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsItemPriceColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsNetMassColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsNetMassColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsOriginCountryColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsOriginCountryColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsPreferenceCodeColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsPreferenceCodeColumnCaption", Culture); } }

        internal static string ImportDeclarationItemsSupplementaryUnitsColumnCaption { get { return ResourceManager.GetString("ImportDeclarationItemsSupplementaryUnitsColumnCaption", Culture); } }

        /// <summary>
        /// Importer and Exporter name column captions are separate keys.
        /// </summary>
        internal static string ImporterNameColumnCaption { get { return ResourceManager.GetString("ImporterNameColumnCaption", Culture); } }

        internal static string ImportfromWorksheetMenuItemCaption { get { return ResourceManager.GetString("ImportfromWorksheetMenuItemCaption", Culture); } }

        internal static string IncludedDeclarationText { get { return ResourceManager.GetString("IncludedDeclarationText", Culture); } }

        /// <summary>
        /// The cast accepts only a Bitmap or null. An icon resource stored under this key would
        /// make the cast fail with InvalidCastException.
        /// </summary>
        internal static Bitmap InformationIcon { get { return (Bitmap)ResourceManager.GetObject("InformationIcon", Culture); } }

        internal static string InlandTransportModeColumnCaption { get { return ResourceManager.GetString("InlandTransportModeColumnCaption", Culture); } }

        internal static string InsuranceCurrencyCaption { get { return ResourceManager.GetString("InsuranceCurrencyCaption", Culture); } }

        internal static string InsurancePercentageMandatoryErrorMessage { get { return ResourceManager.GetString("InsurancePercentageMandatoryErrorMessage", Culture); } }

        /// <summary>
        /// The key is matched exactly as spelled here. The resx entry must use the same letters.
        /// </summary>
        internal static string InvalidBranchRefernceErrorMessage { get { return ResourceManager.GetString("InvalidBranchRefernceErrorMessage", Culture); } }

        internal static string InvalidCpcErrorMessage { get { return ResourceManager.GetString("InvalidCpcErrorMessage", Culture); } }

        internal static string InvalidOperationForFsdMessage { get { return ResourceManager.GetString("InvalidOperationForFsdMessage", Culture); } }

        /// <summary>
        /// The name entry is a display string, not an identifier used in lookups.
        /// </summary>
        internal static string ItemFavouriteName { get { return ResourceManager.GetString("ItemFavouriteName", Culture); } }

        internal static string ItemFavouritesNotAutomaticallySaved { get { return ResourceManager.GetString("ItemFavouritesNotAutomaticallySaved", Culture); } }

        internal static string ItemTemplateDialogExportDescription { get { return ResourceManager.GetString("ItemTemplateDialogExportDescription", Culture); } }

        internal static string ItemTemplateDialogImportDescription { get { return ResourceManager.GetString("ItemTemplateDialogImportDescription", Culture); } }

        /// <summary>
        /// Dialog title and the Export and Import description keys are three separate lookups.
        /// </summary>
        internal static string ItemTemplateDialogTitle { get { return ResourceManager.GetString("ItemTemplateDialogTitle", Culture); } }

        internal static string ItemTemplateListCaption { get { return ResourceManager.GetString("ItemTemplateListCaption", Culture); } }

        internal static string ItemTemplateListDescription { get { return ResourceManager.GetString("ItemTemplateListDescription", Culture); } }

        internal static string ItemTemplateListTitle { get { return ResourceManager.GetString("ItemTemplateListTitle", Culture); } }

        internal static string ItineraryCountryRepositoryLookupCaption { get { return ResourceManager.GetString("ItineraryCountryRepositoryLookupCaption", Culture); } }

        internal static string ItineraryCountryRepositoryLookupDescription { get { return ResourceManager.GetString("ItineraryCountryRepositoryLookupDescription", Culture); } }

        internal static string ItineraryTypeName { get { return ResourceManager.GetString("ItineraryTypeName", Culture); } }

        internal static string JobReferenceColumnCaption { get { return ResourceManager.GetString("JobReferenceColumnCaption", Culture); } }

        /// <summary>
        /// Caption, Message and Text are independent lookups, as for the other three-part messages.
        /// </summary>
        internal static string LockedRecordCaption { get { return ResourceManager.GetString("LockedRecordCaption", Culture); } }

        internal static string LockedRecordMessage { get { return ResourceManager.GetString("LockedRecordMessage", Culture); } }

        internal static string LockedRecordText { get { return ResourceManager.GetString("LockedRecordText", Culture); } }

        /// <summary>
        /// Description and Title of each lookup dialog come from two keys. A dialog built with only
        /// one set gets null for the other.
        /// </summary>
        internal static string LookupAccountDescription { get { return ResourceManager.GetString("LookupAccountDescription", Culture); } }

        internal static string LookupAccountTitle { get { return ResourceManager.GetString("LookupAccountTitle", Culture); } }

        internal static string LookupCountryDescription { get { return ResourceManager.GetString("LookupCountryDescription", Culture); } }

        internal static string LookupCountryTitle { get { return ResourceManager.GetString("LookupCountryTitle", Culture); } }

        internal static string LookupCrmFavouritesActivityName { get { return ResourceManager.GetString("LookupCrmFavouritesActivityName", Culture); } }

        internal static string LookupDispatchCountryTitle { get { return ResourceManager.GetString("LookupDispatchCountryTitle", Culture); } }

        internal static string LookupGoodsLocationDescription { get { return ResourceManager.GetString("LookupGoodsLocationDescription", Culture); } }

        internal static string LookupGoodsLocationTitle { get { return ResourceManager.GetString("LookupGoodsLocationTitle", Culture); } }

        /// <summary>
        /// One shared column caption key. Every grid that reads it gets the same entry for the
        /// current Culture.
        /// </summary>
        internal static string LookupGridBuilderNameColumnCaption { get { return ResourceManager.GetString("LookupGridBuilderNameColumnCaption", Culture); } }

        internal static string LookupInvoiceCurrencyDescription { get { return ResourceManager.GetString("LookupInvoiceCurrencyDescription", Culture); } }

        internal static string LookupInvoiceCurrencyTitle { get { return ResourceManager.GetString("LookupInvoiceCurrencyTitle", Culture); } }

        internal static string LookupPartyCountryDescription { get { return ResourceManager.GetString("LookupPartyCountryDescription", Culture); } }

        internal static string LookupShedDescription { get { return ResourceManager.GetString("LookupShedDescription", Culture); } }

        internal static string LookupShedTitle { get { return ResourceManager.GetString("LookupShedTitle", Culture); } }

        internal static string LookupTransportCountryDescription { get { return ResourceManager.GetString("LookupTransportCountryDescription", Culture); } }

        internal static string LookupTransportCountryTitle { get { return ResourceManager.GetString("LookupTransportCountryTitle", Culture); } }

        /// <summary>
        /// The three keys for this message are read separately, and each may fall back to the
        /// neutral set on its own.
        /// </summary>
        internal static string ManualClearanceNotApplicableForExportDeclarationsCaption { get { return ResourceManager.GetString("ManualClearanceNotApplicableForExportDeclarationsCaption", Culture); } }

        internal static string ManualClearanceNotApplicableForExportDeclarationsMessage { get { return ResourceManager.GetString("ManualClearanceNotApplicableForExportDeclarationsMessage", Culture); } }

        internal static string ManualClearanceNotApplicableForExportDeclarationsText { get { return ResourceManager.GetString("ManualClearanceNotApplicableForExportDeclarationsText", Culture); } }

        internal static string MasterColumnCaption { get { return ResourceManager.GetString("MasterColumnCaption", Culture); } }

        internal static string MasterUcrAlreadyAssignedToJobErrorMessage { get { return ResourceManager.GetString("MasterUcrAlreadyAssignedToJobErrorMessage", Culture); } }

        internal static string MasterUcrColumnCaption { get { return ResourceManager.GetString("MasterUcrColumnCaption", Culture); } }

        internal static string MasterUcrCreationFailedForUnknownReason { get { return ResourceManager.GetString("MasterUcrCreationFailedForUnknownReason", Culture); } }

        /// <summary>
        /// Message and Text here are two keys. Any maximum count that the wording may mention is
        /// not inserted by this class.
        /// </summary>
        internal static string MaximumNumberOfRecordsExceededMessage { get { return ResourceManager.GetString("MaximumNumberOfRecordsExceededMessage", Culture); } }

        internal static string MaximumNumberOfRecordsExceededText { get { return ResourceManager.GetString("MaximumNumberOfRecordsExceededText", Culture); } }

        internal static string MissingReasonForAmendmentMessage { get { return ResourceManager.GetString("MissingReasonForAmendmentMessage", Culture); } }

        internal static string ModifiedByColumnCaption { get { return ResourceManager.GetString("ModifiedByColumnCaption", Culture); } }

        internal static string ModifiedOnColumnCaption { get { return ResourceManager.GetString("ModifiedOnColumnCaption", Culture); } }

        /// <summary>
        /// The module name is read like any caption, so it follows Culture too.
        /// </summary>
        internal static string ModuleName { get { return ResourceManager.GetString("ModuleName", Culture); } }

        internal static string MovePartiesExplanation { get { return ResourceManager.GetString("MovePartiesExplanation", Culture); } }

        internal static string MovePartiesQuestion { get { return ResourceManager.GetString("MovePartiesQuestion", Culture); } }

        internal static string MrnGridColumnCaption { get { return ResourceManager.GetString("MrnGridColumnCaption", Culture); } }

        /// <summary>
        /// The key contains a letter X as part of its name. No substitution is performed here, and
        /// the text comes back as stored.
        /// </summary>
        internal static string MultipleMatchingInventoryLinkedDeclarationFoundErrorCodeXMessageDetail { get { return ResourceManager.GetString("MultipleMatchingInventoryLinkedDeclarationFoundErrorCodeXMessageDetail", Culture); } }

        /// <summary>
        /// A static member named Name does not clash with anything in this class. It reads the
        /// one-word key Name and nothing else.
        /// </summary>
        internal static string Name { get { return ResourceManager.GetString("Name", Culture); } }

        /// <summary>
        /// This caption key is independent of the Open and Delete context menu keys.
        /// </summary>
        internal static string NewContextMenuCaption { get { return ResourceManager.GetString("NewContextMenuCaption", Culture); } }

        internal static string NewDeclarationCannotBeCompleted { get { return ResourceManager.GetString("NewDeclarationCannotBeCompleted", Culture); } }

        internal static string NewDeclarationMenuCaption { get { return ResourceManager.GetString("NewDeclarationMenuCaption", Culture); } }

        internal static string NewDeclarationMenuDescription { get { return ResourceManager.GetString("NewDeclarationMenuDescription", Culture); } }

        internal static string NewTemplateContextMenuCaption { get { return ResourceManager.GetString("NewTemplateContextMenuCaption", Culture); } }

        internal static string NoCcsukRecordAssociatedToErtsConsignmentMessageDetail { get { return ResourceManager.GetString("NoCcsukRecordAssociatedToErtsConsignmentMessageDetail", Culture); } }

        internal static string NoCommodityCodeSelectedFromTariffMessage { get { return ResourceManager.GetString("NoCommodityCodeSelectedFromTariffMessage", Culture); } }

        internal static string NoCommodityCodeSelectedPromptCaption { get { return ResourceManager.GetString("NoCommodityCodeSelectedPromptCaption", Culture); } }

        internal static string NoTemplatesSelectedMessage { get { return ResourceManager.GetString("NoTemplatesSelectedMessage", Culture); } }

        /// <summary>
        /// Although the key name contains X, the class does no substitution. The text comes back
        /// exactly as stored.
        /// </summary>
        internal static string NoXAreStoredAgainstAnyDeclarationParty { get { return ResourceManager.GetString("NoXAreStoredAgainstAnyDeclarationParty", Culture); } }

        internal static string NonInventoryLinkedImportDeclarationSendCaption { get { return ResourceManager.GetString("NonInventoryLinkedImportDeclarationSendCaption", Culture); } }

        internal static string NonInventoryLinkedImportDeclarationSendDetail { get { return ResourceManager.GetString("NonInventoryLinkedImportDeclarationSendDetail", Culture); } }

        internal static string NonInventoryLinkedImportDeclarationSendQuestion { get { return ResourceManager.GetString("NonInventoryLinkedImportDeclarationSendQuestion", Culture); } }

        internal static string NotAllowedToCopyFsdDeclarationExplanation { get { return ResourceManager.GetString("NotAllowedToCopyFsdDeclarationExplanation", Culture); } }

        internal static string NotAllowedToCopyFsdDeclarationMessage { get { return ResourceManager.GetString("NotAllowedToCopyFsdDeclarationMessage", Culture); } }

        internal static string NotAllowedToSetManualClearanceCdsDeclarationExplanation { get { return ResourceManager.GetString("NotAllowedToSetManualClearanceCdsDeclarationExplanation", Culture); } }

        internal static string NotAllowedToSetManualClearanceCdsDeclarationMessage { get { return ResourceManager.GetString("NotAllowedToSetManualClearanceCdsDeclarationMessage", Culture); } }

        internal static string NotAllowedToSetManualClearanceFsdDeclarationExplanation { get { return ResourceManager.GetString("NotAllowedToSetManualClearanceFsdDeclarationExplanation", Culture); } }

        internal static string NotAllowedToSetManualClearanceFsdDeclarationMessage { get { return ResourceManager.GetString("NotAllowedToSetManualClearanceFsdDeclarationMessage", Culture); } }

        internal static string NumberOfItemsColumnCaption { get { return ResourceManager.GetString("NumberOfItemsColumnCaption", Culture); } }

        internal static string OfficeOfExitLookupDescription { get { return ResourceManager.GetString("OfficeOfExitLookupDescription", Culture); } }

        internal static string OfficeOfExitLookupTitle { get { return ResourceManager.GetString("OfficeOfExitLookupTitle", Culture); } }

        /// <summary>
        /// The message is returned unformatted, so any reference placeholder stays in the text for
        /// the caller to fill.
        /// </summary>
        internal static string OfflineEntryConsignmentReferenceNotUniqueMessage { get { return ResourceManager.GetString("OfflineEntryConsignmentReferenceNotUniqueMessage", Culture); } }

        internal static string OfflineEntryCreationDateColumnCaption { get { return ResourceManager.GetString("OfflineEntryCreationDateColumnCaption", Culture); } }

        internal static string OfflineEntryIcsColumnCaption { get { return ResourceManager.GetString("OfflineEntryIcsColumnCaption", Culture); } }

        internal static string OfflineEntryJobReferenceColumnCaption { get { return ResourceManager.GetString("OfflineEntryJobReferenceColumnCaption", Culture); } }

        internal static string OfflineEntryLocationColumnCaption { get { return ResourceManager.GetString("OfflineEntryLocationColumnCaption", Culture); } }

        internal static string OfflineEntryRouteColumnCaption { get { return ResourceManager.GetString("OfflineEntryRouteColumnCaption", Culture); } }

        internal static string OfflineEntrySoeColumnCaption { get { return ResourceManager.GetString("OfflineEntrySoeColumnCaption", Culture); } }

        internal static string OfflineEntryStatusColumnCaption { get { return ResourceManager.GetString("OfflineEntryStatusColumnCaption", Culture); } }

        internal static string OfflineEntryUcrColumnCaption { get { return ResourceManager.GetString("OfflineEntryUcrColumnCaption", Culture); } }

        internal static string OfflineEntryUcrPartColumnCaption { get { return ResourceManager.GetString("OfflineEntryUcrPartColumnCaption", Culture); } }

        /// <summary>
        /// Each declaration caption key resolves on its own, with no sharing between the Ole and
        /// Oli keys.
        /// </summary>
        internal static string OleDeclarationCaption { get { return ResourceManager.GetString("OleDeclarationCaption", Culture); } }

        /// <summary>
        /// Message and RuleName are two keys. Validation logic that reads them is not in this
        /// class.
        /// </summary>
        internal static string OliDeclarationCustomValidatorCpcNotValidMessage { get { return ResourceManager.GetString("OliDeclarationCustomValidatorCpcNotValidMessage", Culture); } }

        internal static string OliDeclarationCustomValidatorCpcNotValidRuleName { get { return ResourceManager.GetString("OliDeclarationCustomValidatorCpcNotValidRuleName", Culture); } }

        /// <summary>
        /// Caption, FailedMessage and FailedText form three lookups. A save-failure dialog built
        /// from them reads all three.
        /// </summary>
        internal static string OliDeclarationPresenterSaveCaption { get { return ResourceManager.GetString("OliDeclarationPresenterSaveCaption", Culture); } }

        internal static string OliDeclarationPresenterSaveFailedMessage { get { return ResourceManager.GetString("OliDeclarationPresenterSaveFailedMessage", Culture); } }

        internal static string OliDeclarationPresenterSaveFailedText { get { return ResourceManager.GetString("OliDeclarationPresenterSaveFailedText", Culture); } }

        internal static string OnDutyAndVatCalculationErrorReportNotificationCaption { get { return ResourceManager.GetString("OnDutyAndVatCalculationErrorReportNotificationCaption", Culture); } }

        internal static string OnDutyAndVatCalculationErrorReportToolTip { get { return ResourceManager.GetString("OnDutyAndVatCalculationErrorReportToolTip", Culture); } }

        internal static string OnDutyAndVatCalculationReportNotifiationToolTip { get { return ResourceManager.GetString("OnDutyAndVatCalculationReportNotifiationToolTip", Culture); } }

        internal static string OnDutyAndVatCalculationReportNotificationCaption { get { return ResourceManager.GetString("OnDutyAndVatCalculationReportNotificationCaption", Culture); } }

        internal static string OpenContextMenuCaption { get { return ResourceManager.GetString("OpenContextMenuCaption", Culture); } }

        /// <summary>
        /// The failure message comes from the resx. No exception text is added by this member.
        /// </summary>
        internal static string OpenDeclarationActivityFailureMessage { get { return ResourceManager.GetString("OpenDeclarationActivityFailureMessage", Culture); } }

        internal static string OpenDeclarationButtonCaption { get { return ResourceManager.GetString("OpenDeclarationButtonCaption", Culture); } }

        internal static string OpenDeclarationEdiMessageViewerCaption { get { return ResourceManager.GetString("OpenDeclarationEdiMessageViewerCaption", Culture); } }

        internal static string OpenDeclarationEdiMessageViewerInstruction { get { return ResourceManager.GetString("OpenDeclarationEdiMessageViewerInstruction", Culture); } }

        internal static string OpenDeclarationEdiMessageViewerText { get { return ResourceManager.GetString("OpenDeclarationEdiMessageViewerText", Culture); } }

        /// <summary>
        /// Question keys are plain strings. No answer options are attached here.
        /// </summary>
        internal static string OpenExistingDeclarationQuestion { get { return ResourceManager.GetString("OpenExistingDeclarationQuestion", Culture); } }

        internal static string OpenExistingInventoryLinkedDeclarationFailureMessage { get { return ResourceManager.GetString("OpenExistingInventoryLinkedDeclarationFailureMessage", Culture); } }

        internal static string OpenInventoryLinkedDeclarationCaption { get { return ResourceManager.GetString("OpenInventoryLinkedDeclarationCaption", Culture); } }

        internal static string OpenJobButtonCaption { get { return ResourceManager.GetString("OpenJobButtonCaption", Culture); } }

        internal static string OpenTemplateCaption { get { return ResourceManager.GetString("OpenTemplateCaption", Culture); } }

        internal static string OpenTemplateContextMenuCaption { get { return ResourceManager.GetString("OpenTemplateContextMenuCaption", Culture); } }

        /// <summary>
        /// Caption and Description for each country lookup come from separate keys.
        /// </summary>
        internal static string OriginCountryLookupCaption { get { return ResourceManager.GetString("OriginCountryLookupCaption", Culture); } }

        internal static string OriginCountryLookupDescription { get { return ResourceManager.GetString("OriginCountryLookupDescription", Culture); } }

        internal static string OtherChargesCurrencyCaption { get { return ResourceManager.GetString("OtherChargesCurrencyCaption", Culture); } }

        internal static string OtherPaidColumnCaption { get { return ResourceManager.GetString("OtherPaidColumnCaption", Culture); } }

        /// <summary>
        /// The PackageKind lookup keys are four independent entries under one prefix.
        /// </summary>
        internal static string PackageKindLookupCaption { get { return ResourceManager.GetString("PackageKindLookupCaption", Culture); } }

        internal static string PackageKindLookupCodeColumnCaption { get { return ResourceManager.GetString("PackageKindLookupCodeColumnCaption", Culture); } }

        internal static string PackageKindLookupDescription { get { return ResourceManager.GetString("PackageKindLookupDescription", Culture); } }

        internal static string PackageKindLookupDescriptionColumnCaption { get { return ResourceManager.GetString("PackageKindLookupDescriptionColumnCaption", Culture); } }

        internal static string PackageMarksColumnCaption { get { return ResourceManager.GetString("PackageMarksColumnCaption", Culture); } }

        internal static string PackageNumberOfPackagesColumnCaption { get { return ResourceManager.GetString("PackageNumberOfPackagesColumnCaption", Culture); } }

        internal static string PackagePackageKindColumnCaption { get { return ResourceManager.GetString("PackagePackageKindColumnCaption", Culture); } }

        /// <summary>
        /// TypeName entries are read as strings, so the resx must store them as strings for the
        /// read not to throw.
        /// </summary>
        internal static string PackageTypeName { get { return ResourceManager.GetString("PackageTypeName", Culture); } }

        internal static string PackagesGridCaption { get { return ResourceManager.GetString("PackagesGridCaption", Culture); } }

        internal static string PerformUpdateOfBorderTransportModeCaption { get { return ResourceManager.GetString("PerformUpdateOfBorderTransportModeCaption", Culture); } }

        internal static string PerformUpdateOfBorderTransportModeText { get { return ResourceManager.GetString("PerformUpdateOfBorderTransportModeText", Culture); } }

        /// <summary>
        /// MainInstruction, Message and MessageBoxCaption are separate keys.
        /// </summary>
        internal static string PermissionDeniedMainInstruction { get { return ResourceManager.GetString("PermissionDeniedMainInstruction", Culture); } }

        internal static string PermissionDeniedMessage { get { return ResourceManager.GetString("PermissionDeniedMessage", Culture); } }

        internal static string PermissionDeniedMessageBoxCaption { get { return ResourceManager.GetString("PermissionDeniedMessageBoxCaption", Culture); } }

        internal static string PreferenceCodeLookupCaption { get { return ResourceManager.GetString("PreferenceCodeLookupCaption", Culture); } }

        internal static string PreferenceCodeLookupCodeColumnCaption { get { return ResourceManager.GetString("PreferenceCodeLookupCodeColumnCaption", Culture); } }

        internal static string PreferenceCodeLookupDescription { get { return ResourceManager.GetString("PreferenceCodeLookupDescription", Culture); } }

        internal static string PreferenceCodeLookupDescriptionColumnCaption { get { return ResourceManager.GetString("PreferenceCodeLookupDescriptionColumnCaption", Culture); } }

        /// <summary>
        /// A single column caption. Its key is looked up in full each time it is read.
        /// </summary>
        internal static string PremisesColumnCaption { get { return ResourceManager.GetString("PremisesColumnCaption", Culture); } }

        internal static string PreviousDocumentClassLookupCodeColumnCaption { get { return ResourceManager.GetString("PreviousDocumentClassLookupCodeColumnCaption", Culture); } }

        internal static string PreviousDocumentClassLookupDescriptionColumnCaption { get { return ResourceManager.GetString("PreviousDocumentClassLookupDescriptionColumnCaption", Culture); } }

        internal static string PreviousDocumentTypeLookupCaption { get { return ResourceManager.GetString("PreviousDocumentTypeLookupCaption", Culture); } }

        internal static string PreviousDocumentTypeLookupCodeColumnCaption { get { return ResourceManager.GetString("PreviousDocumentTypeLookupCodeColumnCaption", Culture); } }

        internal static string PreviousDocumentTypeLookupDescription { get { return ResourceManager.GetString("PreviousDocumentTypeLookupDescription", Culture); } }

        internal static string PreviousDocumentTypeLookupDescriptionColumnCaption { get { return ResourceManager.GetString("PreviousDocumentTypeLookupDescriptionColumnCaption", Culture); } }

        /// <summary>
        /// TypeName and the column caption keys around it are unrelated entries.
        /// </summary>
        internal static string PreviousDocumentTypeName { get { return ResourceManager.GetString("PreviousDocumentTypeName", Culture); } }

        internal static string PreviousDocumentsClassColumnCaption { get { return ResourceManager.GetString("PreviousDocumentsClassColumnCaption", Culture); } }

        internal static string PreviousDocumentsGridCaption { get { return ResourceManager.GetString("PreviousDocumentsGridCaption", Culture); } }

        internal static string PreviousDocumentsReferenceColumnCaption { get { return ResourceManager.GetString("PreviousDocumentsReferenceColumnCaption", Culture); } }

        internal static string PreviousDocumentsTypeColumnCaption { get { return ResourceManager.GetString("PreviousDocumentsTypeColumnCaption", Culture); } }

        /// <summary>
        /// The Print and RePrint keys for each form are separate, so each button can have its own
        /// wording per culture.
        /// </summary>
        internal static string PrintC21ButtonCaption { get { return ResourceManager.GetString("PrintC21ButtonCaption", Culture); } }

        internal static string PrintC88ButtonCaption { get { return ResourceManager.GetString("PrintC88ButtonCaption", Culture); } }

        internal static string PrintEssButtonCaption { get { return ResourceManager.GetString("PrintEssButtonCaption", Culture); } }

        internal static string ProducedDocumentEditorViewCaption { get { return ResourceManager.GetString("ProducedDocumentEditorViewCaption", Culture); } }

        internal static string PromptDeleteDeclarationMessage { get { return ResourceManager.GetString("PromptDeleteDeclarationMessage", Culture); } }

        internal static string PromptDeleteTemplateMessage { get { return ResourceManager.GetString("PromptDeleteTemplateMessage", Culture); } }

        internal static string QuasalixSupervisingOfficeLookupDescription { get { return ResourceManager.GetString("QuasalixSupervisingOfficeLookupDescription", Culture); } }

        internal static string QuasalixSupervisingOfficeLookupTitle { get { return ResourceManager.GetString("QuasalixSupervisingOfficeLookupTitle", Culture); } }

        internal static string RePrintC21ButtonCaption { get { return ResourceManager.GetString("RePrintC21ButtonCaption", Culture); } }

        internal static string RePrintC88ButtonCaption { get { return ResourceManager.GetString("RePrintC88ButtonCaption", Culture); } }

        internal static string RePrintEssButtonCaption { get { return ResourceManager.GetString("RePrintEssButtonCaption", Culture); } }

        /// <summary>
        /// Caption and the Description keys below are separate lookups. The Desciption literals
        /// must match their resx keys letter for letter.
        /// </summary>
        internal static string ReasonForAmendmentCaption { get { return ResourceManager.GetString("ReasonForAmendmentCaption", Culture); } }

        internal static string ReasonForAmendmentDesciption { get { return ResourceManager.GetString("ReasonForAmendmentDesciption", Culture); } }

        internal static string ReasonForAmendmentInvalidDesciption { get { return ResourceManager.GetString("ReasonForAmendmentInvalidDesciption", Culture); } }

        internal static string ReasonForAmendmentInvalidMessage { get { return ResourceManager.GetString("ReasonForAmendmentInvalidMessage", Culture); } }

        internal static string ReasonForAmendmentMissingDescription { get { return ResourceManager.GetString("ReasonForAmendmentMissingDescription", Culture); } }

        internal static string ReasonForDeletionCaption { get { return ResourceManager.GetString("ReasonForDeletionCaption", Culture); } }

        internal static string ReasonForDeletionDescription { get { return ResourceManager.GetString("ReasonForDeletionDescription", Culture); } }

        internal static string RepresentationColumnCaption { get { return ResourceManager.GetString("RepresentationColumnCaption", Culture); } }

        internal static string RepresentativeNameColumnCaption { get { return ResourceManager.GetString("RepresentativeNameColumnCaption", Culture); } }

        /// <summary>
        /// ReprintEntryDialog and ReprintEntryReport keys are separate families with no shared
        /// entries.
        /// </summary>
        internal static string ReprintEntryDialogNoDocumentSelectedMessage { get { return ResourceManager.GetString("ReprintEntryDialogNoDocumentSelectedMessage", Culture); } }

        internal static string ReprintEntryDialogSelectDocumentToPrintMessage { get { return ResourceManager.GetString("ReprintEntryDialogSelectDocumentToPrintMessage", Culture); } }

        internal static string ReprintEntryDialogTitle { get { return ResourceManager.GetString("ReprintEntryDialogTitle", Culture); } }

        internal static string ReprintEntryReportUnableToReprintMessage { get { return ResourceManager.GetString("ReprintEntryReportUnableToReprintMessage", Culture); } }

        internal static string ReprintEntryReportUnableToReprintReason { get { return ResourceManager.GetString("ReprintEntryReportUnableToReprintReason", Culture); } }

        /// <summary>
        /// RetryButtonCaption and RetryCommandText are two keys and may differ in wording.
        /// </summary>
        internal static string RetryButtonCaption { get { return ResourceManager.GetString("RetryButtonCaption", Culture); } }

        internal static string RetryCommandText { get { return ResourceManager.GetString("RetryCommandText", Culture); } }

        /// <summary>
        /// Caption and Message here are read independently.
        /// </summary>
        internal static string RevenueCalculatorNotificationCaption { get { return ResourceManager.GetString("RevenueCalculatorNotificationCaption", Culture); } }

        internal static string RevenueCalculatorNotificationMessage { get { return ResourceManager.GetString("RevenueCalculatorNotificationMessage", Culture); } }

        internal static string RouteColumnCaption { get { return ResourceManager.GetString("RouteColumnCaption", Culture); } }

        internal static string RoutingGridCaption { get { return ResourceManager.GetString("RoutingGridCaption", Culture); } }

        /// <summary>
        /// SaveButton and SaveButtonCaption are distinct keys. A missing SaveButtonCaption does not
        /// fall back to SaveButton.
        /// </summary>
        internal static string SaveButton { get { return ResourceManager.GetString("SaveButton", Culture); } }

        /// <summary>
        /// This is the second Save key. The two are looked up and translated separately.
        /// </summary>
        internal static string SaveButtonCaption { get { return ResourceManager.GetString("SaveButtonCaption", Culture); } }

        internal static string SealNumberColumnCaption { get { return ResourceManager.GetString("SealNumberColumnCaption", Culture); } }

        internal static string SealsGridCaption { get { return ResourceManager.GetString("SealsGridCaption", Culture); } }

        internal static string SealsTypeName { get { return ResourceManager.GetString("SealsTypeName", Culture); } }

        internal static string SelectAllButtonCaption { get { return ResourceManager.GetString("SelectAllButtonCaption", Culture); } }

        /// <summary>
        /// Copy and Delete selection messages are separate entries with no shared text.
        /// </summary>
        internal static string SelectAnItemToCopyMessage { get { return ResourceManager.GetString("SelectAnItemToCopyMessage", Culture); } }

        internal static string SelectAnItemToDeleteMessage { get { return ResourceManager.GetString("SelectAnItemToDeleteMessage", Culture); } }

        /// <summary>
        /// Image read: a missing entry returns null, and a value of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        internal static Bitmap SelectColumn { get { return (Bitmap)ResourceManager.GetObject("SelectColumn", Culture); } }

        /// <summary>
        /// Select, TaxRate and TaxType caption keys under one grid prefix are three lookups.
        /// </summary>
        internal static string SelectTaxlinesGridBuilderSelectCaption { get { return ResourceManager.GetString("SelectTaxlinesGridBuilderSelectCaption", Culture); } }

        internal static string SelectTaxlinesGridBuilderTaxRateCaption { get { return ResourceManager.GetString("SelectTaxlinesGridBuilderTaxRateCaption", Culture); } }

        internal static string SelectTaxlinesGridBuilderTaxTypeCaption { get { return ResourceManager.GetString("SelectTaxlinesGridBuilderTaxTypeCaption", Culture); } }

        internal static string SelectTemplateMessage { get { return ResourceManager.GetString("SelectTemplateMessage", Culture); } }

        internal static string SelectTemplateToDeleteMessage { get { return ResourceManager.GetString("SelectTemplateToDeleteMessage", Culture); } }

        internal static string SelectTemplateToOpenMessage { get { return ResourceManager.GetString("SelectTemplateToOpenMessage", Culture); } }

        internal static string SellerNameColumnCaption { get { return ResourceManager.GetString("SellerNameColumnCaption", Culture); } }

        /// <summary>
        /// Bitmap members follow Culture too, so a satellite can supply its own image under this
        /// key.
        /// </summary>
        internal static Bitmap ServerExecute { get { return (Bitmap)ResourceManager.GetObject("ServerExecute", Culture); } }

        /// <summary>
        /// The manual clearance keys from here on are read one by one, and each falls back
        /// independently.
        /// </summary>
        internal static string SetManualClearanceCaption { get { return ResourceManager.GetString("SetManualClearanceCaption", Culture); } }

        internal static string SetManualClearanceCdsDeclarationMessageCaption { get { return ResourceManager.GetString("SetManualClearanceCdsDeclarationMessageCaption", Culture); } }

        internal static string SetManualClearanceDeclarationMessageCaption { get { return ResourceManager.GetString("SetManualClearanceDeclarationMessageCaption", Culture); } }

        internal static string SetManualClearanceMenuCaption { get { return ResourceManager.GetString("SetManualClearanceMenuCaption", Culture); } }

        internal static string SetManualClearancePromptCaption { get { return ResourceManager.GetString("SetManualClearancePromptCaption", Culture); } }

        internal static string SetManualClearancePromptQuestion { get { return ResourceManager.GetString("SetManualClearancePromptQuestion", Culture); } }

        internal static string SetManualClearancePromptText { get { return ResourceManager.GetString("SetManualClearancePromptText", Culture); } }

        /// <summary>
        /// A title key read as a string, under the same rules as the others.
        /// </summary>
        internal static string SingleItemDeclarationTitle { get { return ResourceManager.GetString("SingleItemDeclarationTitle", Culture); } }

        internal static string SoeColumnCaption { get { return ResourceManager.GetString("SoeColumnCaption", Culture); } }

        internal static string SplitReferenceColumnCaption { get { return ResourceManager.GetString("SplitReferenceColumnCaption", Culture); } }

        /// <summary>
        /// The button caption comes only from the resx, with no default in code.
        /// </summary>
        internal static string StopButtonCaption { get { return ResourceManager.GetString("StopButtonCaption", Culture); } }

        internal static string SupervisingOfficeAddressColumnCaption { get { return ResourceManager.GetString("SupervisingOfficeAddressColumnCaption", Culture); } }

        internal static string SupervisingOfficeLookupCityCaption { get { return ResourceManager.GetString("SupervisingOfficeLookupCityCaption", Culture); } }

        internal static string SupervisingOfficeLookupPostCodeCaption { get { return ResourceManager.GetString("SupervisingOfficeLookupPostCodeCaption", Culture); } }

        internal static string SupervisingOfficeLookupStreetCaption { get { return ResourceManager.GetString("SupervisingOfficeLookupStreetCaption", Culture); } }

        internal static string SupervisingOfficeNameLookupCaption { get { return ResourceManager.GetString("SupervisingOfficeNameLookupCaption", Culture); } }

        internal static string SupplementaryDeclarationCountColumnCaption { get { return ResourceManager.GetString("SupplementaryDeclarationCountColumnCaption", Culture); } }

        /// <summary>
        /// The value is text stored in the resx and is returned without any validation or parsing
        /// here.
        /// </summary>
        internal static string SupportEmailAddress { get { return ResourceManager.GetString("SupportEmailAddress", Culture); } }

        /// <summary>
        /// A short image key. It is matched case-sensitively against the resx like every other key.
        /// </summary>
        internal static Bitmap Sync { get { return (Bitmap)ResourceManager.GetObject("Sync", Culture); } }

        internal static string TariffBrowserErrorViewActivityName { get { return ResourceManager.GetString("TariffBrowserErrorViewActivityName", Culture); } }

        /// <summary>
        /// TaxLinesGridCaption here and the Taxline column captions below have different casing in
        /// their keys. Each literal must match its own entry.
        /// </summary>
        internal static string TaxLinesGridCaption { get { return ResourceManager.GetString("TaxLinesGridCaption", Culture); } }

        internal static string TaxOverrideCodeLookupCodeColumnCaption { get { return ResourceManager.GetString("TaxOverrideCodeLookupCodeColumnCaption", Culture); } }

        internal static string TaxOverrideCodeLookupDescriptionColumnCaption { get { return ResourceManager.GetString("TaxOverrideCodeLookupDescriptionColumnCaption", Culture); } }

        internal static string TaxPaymentMethodLookupCodeColumnCaption { get { return ResourceManager.GetString("TaxPaymentMethodLookupCodeColumnCaption", Culture); } }

        internal static string TaxPaymentMethodLookupDescriptionColumnCaption { get { return ResourceManager.GetString("TaxPaymentMethodLookupDescriptionColumnCaption", Culture); } }

        internal static string TaxRateLookupCodeColumnCaption { get { return ResourceManager.GetString("TaxRateLookupCodeColumnCaption", Culture); } }

        internal static string TaxRateLookupDescriptionColumnCaption { get { return ResourceManager.GetString("TaxRateLookupDescriptionColumnCaption", Culture); } }

        internal static string TaxTypeLookupCaption { get { return ResourceManager.GetString("TaxTypeLookupCaption", Culture); } }

        internal static string TaxTypeLookupCodeColumnCaption { get { return ResourceManager.GetString("TaxTypeLookupCodeColumnCaption", Culture); } }

        internal static string TaxTypeLookupDescription { get { return ResourceManager.GetString("TaxTypeLookupDescription", Culture); } }

        internal static string TaxTypeLookupDescriptionColumnCaption { get { return ResourceManager.GetString("TaxTypeLookupDescriptionColumnCaption", Culture); } }

        /// <summary>
        /// Amount, BaseAmount and BaseQuantity column captions are independent keys.
        /// </summary>
        internal static string TaxlineAmountColumnCaption { get { return ResourceManager.GetString("TaxlineAmountColumnCaption", Culture); } }

        internal static string TaxlineBaseAmountColumnCaption { get { return ResourceManager.GetString("TaxlineBaseAmountColumnCaption", Culture); } }

        internal static string TaxlineBaseQuantityColumnCaption { get { return ResourceManager.GetString("TaxlineBaseQuantityColumnCaption", Culture); } }

        internal static string TaxlineTaxOverrideCodeColumnCaption { get { return ResourceManager.GetString("TaxlineTaxOverrideCodeColumnCaption", Culture); } }

        internal static string TaxlineTaxPaymentMethodColumnCaption { get { return ResourceManager.GetString("TaxlineTaxPaymentMethodColumnCaption", Culture); } }

        internal static string TaxlineTaxRateColumnCaption { get { return ResourceManager.GetString("TaxlineTaxRateColumnCaption", Culture); } }

        internal static string TaxlineTaxTypeColumnCaption { get { return ResourceManager.GetString("TaxlineTaxTypeColumnCaption", Culture); } }

        internal static string TaxlineTypeName { get { return ResourceManager.GetString("TaxlineTypeName", Culture); } }

        /// <summary>
        /// A single date column caption. Date values themselves are formatted elsewhere.
        /// </summary>
        internal static string TaxpointDateColumnCaption { get { return ResourceManager.GetString("TaxpointDateColumnCaption", Culture); } }

        /// <summary>
        /// The TemplateCreation group keys parallel the DeclarationCreation ones above but are
        /// separate entries with their own texts.
        /// </summary>
        internal static string TemplateCreationGroupExportLabel { get { return ResourceManager.GetString("TemplateCreationGroupExportLabel", Culture); } }

        internal static string TemplateCreationGroupImportLabel { get { return ResourceManager.GetString("TemplateCreationGroupImportLabel", Culture); } }

        internal static string TemplateCreationGroupUkChiefLabel { get { return ResourceManager.GetString("TemplateCreationGroupUkChiefLabel", Culture); } }

        internal static string TemplateCreationViewCaption { get { return ResourceManager.GetString("TemplateCreationViewCaption", Culture); } }

        internal static string TemplateCreationViewTitleBarDescription { get { return ResourceManager.GetString("TemplateCreationViewTitleBarDescription", Culture); } }

        internal static string TemplateCreationViewTitleBarTitle { get { return ResourceManager.GetString("TemplateCreationViewTitleBarTitle", Culture); } }

        /// <summary>
        /// The text is returned as stored. Nothing here inserts item details into it.
        /// </summary>
        internal static string TemplateCreatorItemDisplayText { get { return ResourceManager.GetString("TemplateCreatorItemDisplayText", Culture); } }

        internal static string TemplateHostViewCaption { get { return ResourceManager.GetString("TemplateHostViewCaption", Culture); } }

        internal static string TemplateHostViewDefaultCaption { get { return ResourceManager.GetString("TemplateHostViewDefaultCaption", Culture); } }

        internal static string TemplateListAccountColumnCaption { get { return ResourceManager.GetString("TemplateListAccountColumnCaption", Culture); } }

        internal static string TemplateListCreatedByColumnCaption { get { return ResourceManager.GetString("TemplateListCreatedByColumnCaption", Culture); } }

        internal static string TemplateListDescriptionColumnCaption { get { return ResourceManager.GetString("TemplateListDescriptionColumnCaption", Culture); } }

        internal static string TemplateListNumberOfItemsColumnCaption { get { return ResourceManager.GetString("TemplateListNumberOfItemsColumnCaption", Culture); } }

        internal static string TemplateListTemplateNameColumnCaption { get { return ResourceManager.GetString("TemplateListTemplateNameColumnCaption", Culture); } }

        internal static string TemplateListTypeColumnCaption { get { return ResourceManager.GetString("TemplateListTypeColumnCaption", Culture); } }

        /// <summary>
        /// IndexViolation and IsRequired are two distinct message keys for the same field.
        /// </summary>
        internal static string TemplateNameIndexViolationMessage { get { return ResourceManager.GetString("TemplateNameIndexViolationMessage", Culture); } }

        internal static string TemplateNameIsRequiredMessage { get { return ResourceManager.GetString("TemplateNameIsRequiredMessage", Culture); } }

        /// <summary>
        /// A column caption key, read in full each time like the rest.
        /// </summary>
        internal static string TestDeclarationColumnCaption { get { return ResourceManager.GetString("TestDeclarationColumnCaption", Culture); } }

        internal static string TotalDutyCaption { get { return ResourceManager.GetString("TotalDutyCaption", Culture); } }

        internal static string TotalDutyPaidItemReportColumnCaption { get { return ResourceManager.GetString("TotalDutyPaidItemReportColumnCaption", Culture); } }

        internal static string TotalOtherCaption { get { return ResourceManager.GetString("TotalOtherCaption", Culture); } }

        internal static string TotalOtherRevenuePaidItemReportColumnCaption { get { return ResourceManager.GetString("TotalOtherRevenuePaidItemReportColumnCaption", Culture); } }

        internal static string TotalPackagesColumnCaption { get { return ResourceManager.GetString("TotalPackagesColumnCaption", Culture); } }

        internal static string TotalPaidColumnCaption { get { return ResourceManager.GetString("TotalPaidColumnCaption", Culture); } }

        /// <summary>
        /// The caption is returned as text. Any record count shown with it comes from the caller.
        /// </summary>
        internal static string TotalRecordsReturnCaption { get { return ResourceManager.GetString("TotalRecordsReturnCaption", Culture); } }

        internal static string TotalRevenueCaption { get { return ResourceManager.GetString("TotalRevenueCaption", Culture); } }

        internal static string TotalVatCaption { get { return ResourceManager.GetString("TotalVatCaption", Culture); } }

        internal static string TotalVatPaidItemReportColumnCaption { get { return ResourceManager.GetString("TotalVatPaidItemReportColumnCaption", Culture); } }

        internal static string TraderReferenceColumnCaption { get { return ResourceManager.GetString("TraderReferenceColumnCaption", Culture); } }

        internal static string TransportCountryColumnCaption { get { return ResourceManager.GetString("TransportCountryColumnCaption", Culture); } }

        internal static string TransportIdColumnCaption { get { return ResourceManager.GetString("TransportIdColumnCaption", Culture); } }

        /// <summary>
        /// Caption, Explanation and Message for this notice are read independently.
        /// </summary>
        internal static string UnableToApportionNetMassCaption { get { return ResourceManager.GetString("UnableToApportionNetMassCaption", Culture); } }

        internal static string UnableToApportionNetMassExplanation { get { return ResourceManager.GetString("UnableToApportionNetMassExplanation", Culture); } }

        internal static string UnableToApportionNetMassMessage { get { return ResourceManager.GetString("UnableToApportionNetMassMessage", Culture); } }

        internal static string UnableToCopyOfflineDeclarationExplanation { get { return ResourceManager.GetString("UnableToCopyOfflineDeclarationExplanation", Culture); } }

        internal static string UnableToCopyOfflineDeclarationMessage { get { return ResourceManager.GetString("UnableToCopyOfflineDeclarationMessage", Culture); } }

        internal static string UnableToCreateInventoryLinkedDeclarationMessage { get { return ResourceManager.GetString("UnableToCreateInventoryLinkedDeclarationMessage", Culture); } }

        internal static string UnableToCreateItemTemplateText { get { return ResourceManager.GetString("UnableToCreateItemTemplateText", Culture); } }

        internal static string UnableToCreateTemplateMessage { get { return ResourceManager.GetString("UnableToCreateTemplateMessage", Culture); } }

        internal static string UnableToCreateTemplateText { get { return ResourceManager.GetString("UnableToCreateTemplateText", Culture); } }

        /// <summary>
        /// Unable to delete record uses three keys. A missing one returns null without affecting
        /// the other two.
        /// </summary>
        internal static string UnableToDeleteRecordCaption { get { return ResourceManager.GetString("UnableToDeleteRecordCaption", Culture); } }

        internal static string UnableToDeleteRecordMessage { get { return ResourceManager.GetString("UnableToDeleteRecordMessage", Culture); } }

        internal static string UnableToDeleteRecordText { get { return ResourceManager.GetString("UnableToDeleteRecordText", Culture); } }

        internal static string UnableToImportWorksheetCaption { get { return ResourceManager.GetString("UnableToImportWorksheetCaption", Culture); } }

        internal static string UnableToImportWorksheetExplanation { get { return ResourceManager.GetString("UnableToImportWorksheetExplanation", Culture); } }

        internal static string UnableToImportWorksheetMessage { get { return ResourceManager.GetString("UnableToImportWorksheetMessage", Culture); } }

        /// <summary>
        /// The error message text is returned as stored. No grid builder name is inserted into it.
        /// </summary>
        internal static string UnableToResolveFavouritesGridBuilderErrorMessage { get { return ResourceManager.GetString("UnableToResolveFavouritesGridBuilderErrorMessage", Culture); } }

        internal static string UnableToRetrieveReportDataInstruction { get { return ResourceManager.GetString("UnableToRetrieveReportDataInstruction", Culture); } }

        internal static string UnableToRetrieveReportDataMessage { get { return ResourceManager.GetString("UnableToRetrieveReportDataMessage", Culture); } }

        /// <summary>
        /// A single message key. The caller supplies any detail about the object.
        /// </summary>
        internal static string UnknownDeclarationObjectMessage { get { return ResourceManager.GetString("UnknownDeclarationObjectMessage", Culture); } }

        internal static string UnlockCaption { get { return ResourceManager.GetString("UnlockCaption", Culture); } }

        internal static string UnlockMessage { get { return ResourceManager.GetString("UnlockMessage", Culture); } }

        internal static string UnlockMessageText { get { return ResourceManager.GetString("UnlockMessageText", Culture); } }

        internal static string UnsetManualClearanceCaption { get { return ResourceManager.GetString("UnsetManualClearanceCaption", Culture); } }

        internal static string UnsetManualClearancePromptCaption { get { return ResourceManager.GetString("UnsetManualClearancePromptCaption", Culture); } }

        internal static string UnsetManualClearancePromptQuestion { get { return ResourceManager.GetString("UnsetManualClearancePromptQuestion", Culture); } }

        internal static string UnsetManualClearancePromptText { get { return ResourceManager.GetString("UnsetManualClearancePromptText", Culture); } }

        /// <summary>
        /// The ButtonCaption, Caption and the two question keys below are separate entries.
        /// </summary>
        internal static string UpdateDeclarationButtonCaption { get { return ResourceManager.GetString("UpdateDeclarationButtonCaption", Culture); } }

        internal static string UpdateDeclarationCaption { get { return ResourceManager.GetString("UpdateDeclarationCaption", Culture); } }

        internal static string UpdateDeclarationFromJobDetailedQuestion { get { return ResourceManager.GetString("UpdateDeclarationFromJobDetailedQuestion", Culture); } }

        internal static string UpdateDeclarationFromJobQuestion { get { return ResourceManager.GetString("UpdateDeclarationFromJobQuestion", Culture); } }

        internal static string VatCurrencyCaption { get { return ResourceManager.GetString("VatCurrencyCaption", Culture); } }

        internal static string VatPaidColumnCaption { get { return ResourceManager.GetString("VatPaidColumnCaption", Culture); } }

        /// <summary>
        /// The menu item caption is a plain string read through Culture.
        /// </summary>
        internal static string ViewTransitionalDataMenuItemCaption { get { return ResourceManager.GetString("ViewTransitionalDataMenuItemCaption", Culture); } }

        internal static string WarehouseCodeColumnCaption { get { return ResourceManager.GetString("WarehouseCodeColumnCaption", Culture); } }

        /// <summary>
        /// The key is matched exactly as written in the literal, so the resx entry must carry the
        /// same spelling.
        /// </summary>
        internal static string WarehousePremesisPocoLookupGridBuilderNameColumnName { get { return ResourceManager.GetString("WarehousePremesisPocoLookupGridBuilderNameColumnName", Culture); } }

        internal static string WarehousePremesisPocoLookupGridBuilderWarehouseIdColumnName { get { return ResourceManager.GetString("WarehousePremesisPocoLookupGridBuilderWarehouseIdColumnName", Culture); } }

        internal static string WarehousePremisesLookupCodeColumnCaption { get { return ResourceManager.GetString("WarehousePremisesLookupCodeColumnCaption", Culture); } }

        internal static string WarehousePremisesLookupDescription { get { return ResourceManager.GetString("WarehousePremisesLookupDescription", Culture); } }

        internal static string WarehousePremisesLookupNameColumnCaption { get { return ResourceManager.GetString("WarehousePremisesLookupNameColumnCaption", Culture); } }

        internal static string WarehousePremisesLookupTitle { get { return ResourceManager.GetString("WarehousePremisesLookupTitle", Culture); } }

        /// <summary>
        /// IsMandatory and MustNotBeSpecified are two separate error keys for the same field.
        /// </summary>
        internal static string WarehouseSiteIsMandatoryErrorMessage { get { return ResourceManager.GetString("WarehouseSiteIsMandatoryErrorMessage", Culture); } }

        internal static string WarehouseSiteMustNotBeSpecifiedErrorMessage { get { return ResourceManager.GetString("WarehouseSiteMustNotBeSpecifiedErrorMessage", Culture); } }

        /// <summary>
        /// Image member with the same cast rules: null passes through, and a non-Bitmap entry
        /// throws InvalidCastException.
        /// </summary>
        internal static Bitmap WarningIcon { get { return (Bitmap)ResourceManager.GetObject("WarningIcon", Culture); } }

        internal static string WorksheetMenuItemCaption { get { return ResourceManager.GetString("WorksheetMenuItemCaption", Culture); } }

        internal static string WorksheetModuleName { get { return ResourceManager.GetString("WorksheetModuleName", Culture); } }

        /// <summary>
        /// The value is returned as a string. Nothing here parses or checks it, so callers receive
        /// exactly what the resx holds.
        /// </summary>
        internal static string WorksheetParentItemUri { get { return ResourceManager.GetString("WorksheetParentItemUri", Culture); } }

        /// <summary>
        /// Lowercase-initial keys sort after all uppercase ones in ordinal order, which is why the
        /// image members gather here. Lookup is case-sensitive, so AddMultiTaxLines would not find
        /// this entry.
        /// </summary>
        internal static Bitmap addMultiTaxLines { get { return (Bitmap)ResourceManager.GetObject("addMultiTaxLines", Culture); } }

        /// <summary>
        /// An image key read through GetObject with the same Culture fallback as the strings.
        /// </summary>
        internal static Bitmap alertsImage { get { return (Bitmap)ResourceManager.GetObject("alertsImage", Culture); } }

        /// <summary>
        /// The underscore is part of the key. An entry named without it would return null here.
        /// </summary>
        internal static Bitmap arrow_refresh { get { return (Bitmap)ResourceManager.GetObject("arrow_refresh", Culture); } }

        internal static Bitmap calculatorImage { get { return (Bitmap)ResourceManager.GetObject("calculatorImage", Culture); } }

        internal static Bitmap declarationAddImage { get { return (Bitmap)ResourceManager.GetObject("declarationAddImage", Culture); } }

        internal static Bitmap declarationAddInfoImage { get { return (Bitmap)ResourceManager.GetObject("declarationAddInfoImage", Culture); } }

        internal static Bitmap declarationCopyImage { get { return (Bitmap)ResourceManager.GetObject("declarationCopyImage", Culture); } }

        /// <summary>
        /// CreateFrom and CreateFromTemplate image keys differ only by a suffix, and each is
        /// matched whole.
        /// </summary>
        internal static Bitmap declarationCreateFromImage { get { return (Bitmap)ResourceManager.GetObject("declarationCreateFromImage", Culture); } }

        internal static Bitmap declarationCreateFromTemplateImage { get { return (Bitmap)ResourceManager.GetObject("declarationCreateFromTemplateImage", Culture); } }

        internal static Bitmap declarationDeleteImage { get { return (Bitmap)ResourceManager.GetObject("declarationDeleteImage", Culture); } }

        internal static Bitmap declarationErrorImage { get { return (Bitmap)ResourceManager.GetObject("declarationErrorImage", Culture); } }

        /// <summary>
        /// An image key with no Image suffix. The literal must still equal the resx key exactly.
        /// </summary>
        internal static Bitmap declarationFavourites { get { return (Bitmap)ResourceManager.GetObject("declarationFavourites", Culture); } }

        internal static Bitmap declarationFecImage { get { return (Bitmap)ResourceManager.GetObject("declarationFecImage", Culture); } }

        internal static Bitmap declarationFindImage { get { return (Bitmap)ResourceManager.GetObject("declarationFindImage", Culture); } }

        internal static Bitmap declarationOpenImage { get { return (Bitmap)ResourceManager.GetObject("declarationOpenImage", Culture); } }

        internal static Bitmap declarationPreviewImage { get { return (Bitmap)ResourceManager.GetObject("declarationPreviewImage", Culture); } }

        internal static Bitmap declarationPrintImage { get { return (Bitmap)ResourceManager.GetObject("declarationPrintImage", Culture); } }

        /// <summary>
        /// Each declaration image key is a separate entry. A satellite may replace one image for a
        /// culture while the rest fall back to the neutral set.
        /// </summary>
        internal static Bitmap declarationSaveImage { get { return (Bitmap)ResourceManager.GetObject("declarationSaveImage", Culture); } }

        internal static Bitmap declarationSendImage { get { return (Bitmap)ResourceManager.GetObject("declarationSendImage", Culture); } }

        internal static Bitmap declarationUnlockImage { get { return (Bitmap)ResourceManager.GetObject("declarationUnlockImage", Culture); } }

        internal static Bitmap importImage { get { return (Bitmap)ResourceManager.GetObject("importImage", Culture); } }

        /// <summary>
        /// The lowercase key information is distinct from InformationIcon above, so the two lookups
        /// never return each other's entry.
        /// </summary>
        internal static Bitmap information { get { return (Bitmap)ResourceManager.GetObject("information", Culture); } }

        /// <summary>
        /// The key resx is an ordinary entry name, looked up and cast to Bitmap like the other
        /// images.
        /// </summary>
        internal static Bitmap resx { get { return (Bitmap)ResourceManager.GetObject("resx", Culture); } }

        /// <summary>
        /// An image read with the same rules: an absent entry gives null, and an entry of the wrong
        /// type gives InvalidCastException.
        /// </summary>
        internal static Bitmap spanner { get { return (Bitmap)ResourceManager.GetObject("spanner", Culture); } }

        internal static Bitmap stop { get { return (Bitmap)ResourceManager.GetObject("stop", Culture); } }

        internal static Bitmap viewImage { get { return (Bitmap)ResourceManager.GetObject("viewImage", Culture); } }

        /// <summary>
        /// The last image member. New images go in the resx with a matching member, placed in
        /// ordinal key order to keep the list easy to scan, though order does not affect lookup.
        /// </summary>
        internal static Bitmap worksheetImage { get { return (Bitmap)ResourceManager.GetObject("worksheetImage", Culture); } }
    }
}
