/*
 * Keeps a customs declaration's DUCR previous document (type "DCR") and, for imports, its part
 * document (type "DCS") in step with the declaration's parties and trader reference. Manage stores
 * the view object, decides from the declaration type whether the DUCR can be managed, attaches
 * change handlers, and either records the current trader reference or builds a first DUCR. The
 * handlers, the public duplicate/missing hooks and the background CRM lookups all end in
 * UpsertPreviousDocuments. That method writes the DCR and, for imports, asks the server for the
 * next part number. The view object, the import/export flag and the category chosen in Manage are
 * shared state, so Manage must run before any handler or public hook, and TearDown detaches the
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    /// <summary>
    /// Computes DUCR values in the form year digit + EORI + "-" + trader reference. For example, a
    /// year ending in 4, EORI "GB123" and trader reference "ABC" give "4GB123-ABC". It prompts the
    /// user through modal dialogs and message boxes.
    /// </summary>
    public class CdsDeclarationUcrManager : ICdsDeclarationUcrManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Each of these three service clients is created through the factory on first use and
        /// cached in its backing field, so a declaration that never reaches a given branch never
        /// creates that client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient =>
            m_DeclarationServiceClient ??
            (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());

        private IEntityLinkingServiceClient EntityLinkingServiceClient =>
            m_EntityLinkingServiceClient ??
            (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());

        private IJobServiceClient JobServiceClient =>
            m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());

        public bool IsDucrPreviousDocumentAlreadySet { get; set; }

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICdsDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private ICdsDeclarationUcrCreationPresenter m_CdsDeclarationUcrCreationPresenter;
        private bool m_IsImportDeclaration;
        private string m_PreviousDocumentCategory;
        /// <summary>
        /// Trader reference as it was when the DUCR was last written or found. A later trader
        /// reference change uses it to tell whether the DUCR embeds the old reference.
        /// </summary>
        private string m_TraderReferenceAtTimeDucrWasSet;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// Number of declarations linked to the export job, set just before
        /// GenerateDucrForExportDeclaration reads it to choose a part suffix.
        /// </summary>
        private int m_LinkedDeclarationsCount;
        /// <summary>
        /// Captured once at construction as the year modulo 10 (a year ending in 7 gives 7), and
        /// used only by the export creation dialog path.
        /// </summary>
        private readonly int m_LastDigitInYear = (DateTime.Now.Year) % 10;
        /// <summary>
        /// Cache of the job found for this declaration; a null lookup result is not cached, so the
        /// lookup is repeated on the next call.
        /// </summary>
        private IJobHeader m_AssociatedJobHeader;
        private IJobServiceClient m_JobServiceClient;

        public CdsDeclarationUcrManager(IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer,
            IModalDialogService modalDialogService, IMessageBoxService messageBoxService)
        {
            m_ModalDialogService = modalDialogService;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            // Stored before any early return so TearDown and the public hooks always have a view
            // object once Manage has run.
            m_ViewObject = viewObject;

            // One fixed declaration type is excluded from DUCR management entirely, so no handlers
            // are bound for it.
            if (viewObject.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
            {
                return;
            }

            // An export supplementary declaration that already carries both the DUCR and its part
            // is left untouched.
            if (IsExportSupplementaryDeclaration() && IsDucrAndPartAlreadySetForExportSupplementary())
            {
                return;
            }

            // Category stamped on any DCR or DCS document this class creates: "Y" for one fixed
            // declaration type, "Z" for all others. It must be set before any upsert.
            m_PreviousDocumentCategory = viewObject.InternalDeclarationType.Id ==
                                         Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")
                ? "Y"
                : "Z";

            // Import versus export decides which party is watched, whether a part number is
            // fetched, and which CRM default flag is read.
            m_IsImportDeclaration =
                CdsDeclarationTypeFunctions.IsDeclarationImportType(m_ViewObject.InternalDeclarationType.Id);

            if (!IsDeclarationInAStateWhereDucrCanBeManaged())
            {
                return;
            }

            // Handlers are bound only after the state check passes, so declarations in other
            // states never react to party or trader reference changes.
            BindToRelevantPropertyChangedHandlers();

            // An existing DUCR is kept as is and only the trader reference is remembered;
            // otherwise a DUCR is built, possibly asynchronously, from the account defaults.
            string ducrReference = GetExistingDeclarationUcrPreviousDocument()?.Reference;
            if (!string.IsNullOrEmpty(ducrReference))
            {
                m_TraderReferenceAtTimeDucrWasSet = m_ViewObject.TraderReference;
            }
            else
            {
                GetDeclarationUcrForAccount();
            }
        }

        public void HandleDucrAndPartCombinationAlreadyUsed()
        {
            // Non-supplementary exports re-run the creation dialog. All other declarations are
            // offered a refreshed part number for the DUCR they already have.
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(m_ViewObject.WrappedEntity.InternalDeclarationType
                .Id) && !IsExportSupplementaryDeclaration())
            {
                ProcessCdsExportDeclarationDucrCreation();
                return;
            }

            //Tell the user a declaration with this combination of  DUCR and part already exists 
            if (DoesUserWantToUpdateDucrSerialNumber())
            {
                // Yes (button 0) asks the server for the next part number of the existing DUCR,
                // which then overwrites or creates the DCS document.
                string existingDucr = GetExistingDeclarationUcrPreviousDocument()?.Reference;

                CheckAndSetDucrPart(existingDucr);
            }
        }

        /// <summary>
        /// Returns false if the user cancels the creation dialog, true once a DUCR not used
        /// elsewhere has been written.
        /// </summary>
        public bool HandleDucrNotSetForExportDeclaration()
        {
            return ProcessCdsExportDeclarationDucrCreation();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private bool ProcessCdsExportDeclarationDucrCreation()
        {
            //  Construct current year digit (1 digit) - Year of DUCR. Subtract 2000 e.g. just take last digit
            //  DUCR - Either EORI of Exporter in field 2.1 or Declarant in field 14.2, and field 44 Reference
            //  DUCR Part - Sequence Number 
            bool continueToPrompt = true;

            // Loops until the user cancels or enters a value whose full DUCR is not already used
            // by another declaration; each pass resolves a fresh presenter.
            while (continueToPrompt)
            {
                var cdsDeclarationUcrCreationPresenter =
                    m_UnityContainer.Resolve<ICdsExportDeclarationUcrCreationPresenter>();

                object modalReturnObject;
                var dialogResult = m_ModalDialogService.ShowDialog(cdsDeclarationUcrCreationPresenter, out modalReturnObject);
                if (dialogResult != MessageDialogResult.OK)
                {
                    return false;
                }

                // The dialog's returned string is the part after the hyphen. With year digit 4 and
                // EORI "GB123", an entry "REF1" gives "4GB123-REF1".
                string ducr = $"{m_LastDigitInYear}{ConstructEoriFromDeclarationParty()}-{modalReturnObject as string}";

                continueToPrompt = DoesDucrAlreadyExist(ducr);
                if (continueToPrompt)
                {
                    AlertUserDucrAleadyExists();
                }
                else
                {
                    // Unlike the import path, this upsert does not fetch a part number, because
                    // UpsertPreviousDocuments checks the import flag.
                    UpsertPreviousDocuments(ducr);
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// True only when a DCR document with category "Y" or "Z" and a DCS document with category
        /// "Z" are both present on the entity.
        /// </summary>
        private bool IsDucrAndPartAlreadySetForExportSupplementary()
        {
            var isDucrCatYSet = m_ViewObject.WrappedEntity.PreviousDocuments.Any(x =>
                x.Type == "DCR" &&
                (x.Category == "Y" ||
                 x.Category == "Z"));
            if (isDucrCatYSet)
            {
                if (m_ViewObject.WrappedEntity.PreviousDocuments.Any(x =>
                    x.Type == "DCS" &&
                    x.Category == "Z"))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsExportSupplementaryDeclaration()
        {
            return m_ViewObject.InternalDeclarationType.Id ==
                   Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF");
        }

        private bool DoesDucrAlreadyExist(string ducr)
        {
            Logger.Debug(x => x.Message("About to Check if DUCR mathing {0} has already been used on anoteher declaration", ducr));
            // Single quotes are doubled so the value stays inside the quoted query literal; "A'B"
            // becomes "A''B". Any returned declaration counts as a match.
            string escapedDucr = ducr?.Replace("'", "''");
            return CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                new SequoiaQuery($"DeclarationUcr = '{escapedDucr}'")).Any();
        }

        private string ConstructEoriFromDeclarationParty()
        {
            // Without a linked exporter account the declarant's identification number is used.
            // Otherwise the exporter's CRM default decides, read synchronously on this thread.
            if (m_ViewObject.WrappedEntity.Exporter.AssociatedAccountId == null)
            {
                return m_ViewObject.WrappedEntity.Declarant.IdentificationNumber;
            }
            
            var exporterIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.WrappedEntity.Exporter
                    .AssociatedAccountId.Value);
            return ShouldUseExporterEori(exporterIdentifier)
                ? m_ViewObject.WrappedEntity.Exporter.IdentificationNumber
                : m_ViewObject.WrappedEntity.Declarant.IdentificationNumber;
        }

        private void AlertUserDucrAleadyExists()
        {
            m_MessageBoxService.Alert("Save Declaration",
                "Duplicate DUCR",
                "A declaration with this DUCR already exists");
        }

        private bool ShouldUseExporterEori(IEntityIdentifier accountIdentifier)
        {
            var accountDefault = CdsDeclarationServiceClient.GetCrmDeclarationDefault(accountIdentifier);
            // A missing CRM default counts as not using the exporter EORI.
            return accountDefault != null && accountDefault.UseEoriOnExportDeclaration;
        }

        private bool IsDeclarationInAStateWhereDucrCanBeManaged()
        {
            // is in initial state
            if (m_ViewObject.DeclarationStatus == null)
            {
                return true;
            }
            if (m_ViewObject.DeclarationStatus.Id ==
                Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3") ||
                m_ViewObject.DeclarationStatus.Id ==
                Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3"))
            {
                return true;
            }
            return false;
        }

        private bool DoesUserWantToUpdateDucrSerialNumber()
        {
            // PromptCustom returns the pressed button's id, so comparing with 0 means the first
            // button (Yes) was chosen.
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.SaveCdsDeclarationMessageCaption,
                MainInstruction = Resources.SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyExistsInstruction,
                MessageText = Resources.SaveCdsDeclarationDucrAndPartNumberCombinationAlreadyUsedMessage,
                MainIcon = DialogIcon.Question,
                Buttons =
                    new[]
                    {
                        new CustomDialogButton(0, "Yes"),
                        new CustomDialogButton(1, "No")
                    }
            }) == 0;
        }

        private bool DoesUserWantToUpdateDucrSerialNumberUsingImporterEori()
        { 
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.WindowTitleUpdateDucrFromImporter,
                MainInstruction = Resources.MainInstructionUpdateDucrFromImporter,
                MessageText = Resources.MessageUpdateDucrFromImporter,
                Buttons =
                    new[]
                    {
                        new CustomDialogButton(0, "Update"),
                        new CustomDialogButton(1, "Don't Update")
                    }
            }) == 0;
        }

        private void BindToRelevantPropertyChangedHandlers()
        {
            if (m_IsImportDeclaration)
            {
                // Only the party relevant to the direction is watched: Importer for imports,
                // Exporter for exports. The unbind code repeats this choice using the same flag.
                m_ViewObject.Importer.PropertyChanged += OnConsignorConsigneePartyChanged;
            }
            else
            {
                m_ViewObject.Exporter.PropertyChanged += OnConsignorConsigneePartyChanged;
            }

            m_ViewObject.Declarant.PropertyChanged += OnDeclarantPartyChanged;

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private PreviousDocumentViewObject GetExistingDeclarationUcrPreviousDocument()
        {
            // The first DCR previous document is the DUCR; later duplicates are ignored by every
            // read and update here.
            return m_ViewObject.PreviousDocuments.FirstOrDefault(x => x.Type == "DCR");
        }

        private void OnDeclarantPartyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the declarant's linked account triggers DUCR work; edits to other
            // party fields are ignored.
            if (e.PropertyName != nameof(CdsDeclarationPartyViewObject.AssociatedAccountId))
            {
                return;
            }

            string existingDucr = GetExistingDeclarationUcrPreviousDocument()?.Reference;

            // With neither a DUCR nor a trader reference there is nothing to build or compare, so
            // no prompt is shown.
            if (string.IsNullOrEmpty(existingDucr) && string.IsNullOrEmpty(m_ViewObject.TraderReference))
            {
                return;
            }

            // Checks run in order. First comes the importer-only prompt (declarant empty, importer
            // linked), then the importer-or-declarant prompt. Last, when no DUCR exists, it
            // silently builds one from the declarant.
            if (ShouldPromptUserToUpdateDucrFromImporter(existingDucr))
            {
                HandleUserChoiceToUpdateDucrFromImporter();
            }
            else if (ShouldPromptUserToUpdateDucrFromImporterOrDeclarant(existingDucr))
            {
                HandleUserChoiceToUpdateDucr();
            }
            else
            {
                if (string.IsNullOrEmpty(existingDucr))
                {
                    SetPreviousDocumentsReferenceFromParty(m_ViewObject.Declarant.IdentificationNumber);
                }
            }
        }

        private void HandleUserChoiceToUpdateDucrFromImporter()
        {
            if (DoesUserWantToUpdateDucrSerialNumberUsingImporterEori())
            {
                SetPreviousDocumentsReferenceFromParty(m_ViewObject.Importer.IdentificationNumber);
            }
        }

        private void HandleUserChoiceToUpdateDucr()
        { 
            var userChoice = DoesUserWantToUpdateDucrWhenDeclarantChanged();

            // Button 0 rebuilds from the declarant, button 1 from the importer; "Don't Update" (2)
            // or any other result leaves the DUCR unchanged.
            switch (userChoice)
            {
                case 0:
                    SetPreviousDocumentsReferenceFromParty(m_ViewObject.Declarant.IdentificationNumber);
                    break;
                case 1:
                    SetPreviousDocumentsReferenceFromParty(m_ViewObject.Importer.IdentificationNumber);
                    break;
            }
        }

        /// <summary>
        /// Both parties need a linked account and an identification number. With no DUCR yet the
        /// prompt is shown; with a DUCR it is shown only when the DUCR contains neither party's
        /// number.
        /// </summary>
        private bool ShouldPromptUserToUpdateDucrFromImporterOrDeclarant(string existingDucr)
        {
            if (IsDeclarantNotQualifiedToUpdateDucr()) return false;
            if (IsImporterNotQualifiedToUpdateDucr()) return false;
            if (CanCreateDucrFromImporterOrDeclarant(existingDucr)) return true;

            if (string.IsNullOrEmpty(existingDucr)) return false;
            return !DoesDucrAlreadyContainsRelatedEori(existingDucr);
        }

        private bool CanCreateDucrFromImporterOrDeclarant(string existingDucr) 
        {
            return (string.IsNullOrEmpty(existingDucr) &&
                    !string.IsNullOrEmpty(m_ViewObject.Importer.IdentificationNumber) &&
                    !string.IsNullOrEmpty(m_ViewObject.Declarant.IdentificationNumber));
        }

        /// <summary>
        /// Plain substring test: DUCR "4GB123-ABC" contains importer number "GB123", so no prompt
        /// is needed for that party.
        /// </summary>
        private bool DoesDucrAlreadyContainsRelatedEori(string existingDucr)
        {
            return existingDucr.Contains(m_ViewObject.Importer.IdentificationNumber) ||
                   existingDucr.Contains(m_ViewObject.Declarant.IdentificationNumber);
        }

        private bool IsImporterNotQualifiedToUpdateDucr()
        {
            return !m_ViewObject.Importer.AssociatedAccountId.HasValue ||
                   string.IsNullOrEmpty(m_ViewObject.Importer.IdentificationNumber); //Means that Importer is not set yet and this is a new declaration.
        }

        private bool IsDeclarantNotQualifiedToUpdateDucr()
        {
            return !m_ViewObject.Declarant.AssociatedAccountId.HasValue ||
                   string.IsNullOrEmpty(m_ViewObject.Declarant.IdentificationNumber);
        }

        private bool ShouldPromptUserToUpdateDucrFromImporter(string existingDucr)
        {
            // Applies when the declarant has been cleared (no account, no number) while the
            // importer is linked and a DUCR exists. It prompts only if the DUCR does not already
            // embed the importer's number.
            if (!m_ViewObject.Declarant.AssociatedAccountId.HasValue &&
                string.IsNullOrEmpty(m_ViewObject.Declarant.IdentificationNumber) &&
                m_ViewObject.Importer.AssociatedAccountId.HasValue && !string.IsNullOrEmpty(existingDucr))
            {
                return !existingDucr.Contains(m_ViewObject.Importer.IdentificationNumber);
            }

            return false;
        }

        private int DoesUserWantToUpdateDucrWhenDeclarantChanged()
        {
            return
                m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    WindowTitle = Resources.WindowTitleUpdateDucrFromImporter,
                    MainInstruction = Resources.MainInstructionUpdateDucrFromImporterOrDeclarant,
                    MessageText = Resources.MessageUpdateDucrFromImporterOrDeclarant,
                    Buttons =
                        new[]
                        {
                            new CustomDialogButton(0, "Declarant"),
                            new CustomDialogButton(1, "Importer"),
                            new CustomDialogButton(2, "Don't Update")
                        }
                });
        }

        private void GetDeclarationUcrForAccount()
        {
            // An import with a linked importer, or an export with a linked exporter, goes through
            // the asynchronous CRM default lookup. All remaining cases fall back to the
            // declarant's number.
            if (m_IsImportDeclaration)
            {
                if (m_ViewObject.Importer.AssociatedAccountId.HasValue)
                {
                    GetCrmAccountDefaultAndSetDucr(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.Importer
                            .AssociatedAccountId.Value));
                    return;
                }
            }
            else if (m_ViewObject.Exporter.AssociatedAccountId.HasValue)
            {
                GetCrmAccountDefaultAndSetDucr(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.Exporter
                        .AssociatedAccountId.Value));
                return;
            }

            SetPreviousDocumentsReferenceFromParty(m_ViewObject?.Declarant?.IdentificationNumber);
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(CdsDeclarationViewObject.TraderReference))
            {
                return;
            }

            // Clearing the trader reference leaves the DUCR as it is.
            if (string.IsNullOrEmpty(m_ViewObject.TraderReference))
            {
                return;
            }

            // If the DUCR embeds the previous trader reference and the user agrees, only the text
            // after the first hyphen is replaced. When that yields nothing, it falls through to
            // the creation check below.
            if (WasTraderReferenceUserAsPartOfDucr() && DoesUserWantToUpdateDucr())
            {
                string updateDucr = GetUpdatedDucrWithNewTraderReference();

                if (!string.IsNullOrEmpty(updateDucr))
                {
                    UpsertPreviousDocuments(updateDucr);
                    return;
                }
            }

            // A DUCR is created from the declarant only when none exists yet, so an existing DUCR
            // the user chose not to update is kept.
            if (GetExistingDeclarationUcrPreviousDocument() == null)
            {
                SetPreviousDocumentsReferenceFromParty(m_ViewObject?.Declarant?.IdentificationNumber);
            }
        }

        private bool WasTraderReferenceUserAsPartOfDucr()
        {
            //case when ducr.reference is null
            if (string.IsNullOrEmpty(m_TraderReferenceAtTimeDucrWasSet))
            {
                return false;
            }

            string existingDucr = GetExistingDeclarationUcrPreviousDocument()?.Reference;
            // The comparison ignores case, so a previous reference "abc" is found in "4GB123-ABC".
            return !string.IsNullOrEmpty(existingDucr) && existingDucr.Contains(m_TraderReferenceAtTimeDucrWasSet, StringComparison.InvariantCultureIgnoreCase);
        }

        private bool DoesUserWantToUpdateDucr()
        {
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = Resources.CdsDeclarationDucrCaption,
                MainInstruction = Resources.CdsDeclarationUpdateDcrMainInstruction,
                MessageText = Resources.CdsDeclarationUpdateDucrMessage,
                MainIcon = DialogIcon.Question,
                Buttons =
                    new[]
                    {
                        new CustomDialogButton(0, "Update"),
                        new CustomDialogButton(1, "Don't Update")
                    }
            }) == 0;
        }

        private string GetUpdatedDucrWithNewTraderReference()
        {
            var ducrDocumentViewObject = GetExistingDeclarationUcrPreviousDocument();
            if (ducrDocumentViewObject == null)
            {
                return string.Empty;
            }

            string existingDucr = ducrDocumentViewObject.Reference;
            // Without a hyphen there is no trader reference part to replace, and the empty result
            // tells the caller to skip the update.
            if (string.IsNullOrEmpty(existingDucr) || !existingDucr.Contains("-"))
            {
                return string.Empty;
            }

            // Everything after the first hyphen is replaced, including any part suffix.
            // "4GB123-OLD-03" with new trader reference "NEW" becomes "4GB123-NEW".
            int focusTagIndex = existingDucr.IndexOf("-", StringComparison.Ordinal);
            string existingDucrBeforeTag = existingDucr.Substring(0, focusTagIndex);
            return $"{existingDucrBeforeTag}-{m_ViewObject.TraderReference}";
        }

        private void OnConsignorConsigneePartyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(CdsDeclarationPartyViewObject.AssociatedAccountId)) return;

            // The sender is the watched Importer or Exporter. Clearing its account does nothing; a
            // new account triggers the CRM default lookup.
            var partyViewObject = (CdsDeclarationPartyViewObject) sender;
            if (partyViewObject.AssociatedAccountId.HasValue == false) return;

            GetCrmAccountDefaultAndSetDucr(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(partyViewObject.AssociatedAccountId.Value));
        }

        private void GetCrmAccountDefaultAndSetDucr(IEntityIdentifier accountIdentifier)
        {
            // The CRM default is fetched in the work delegate; the completion delegate inspects
            // the result and may open the UCR creation dialog. Errors in either stage are logged
            // and not rethrown.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object o, DoWorkEventArgs args)
                {
                    args.Result = CdsDeclarationServiceClient.GetCrmDeclarationDefault(accountIdentifier);
                },
                // ReSharper disable once VariableHidesOuterVariable
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when fetching the CRM Declaration Defaults").Exception(e.Error));
                    }
                    else
                    {
                        // A true result means the DUCR was already handled from the declarant, so
                        // no dialog is shown.
                        if (SetPartyBasedOnDeclarationDefault(e))
                        {
                            return;
                        }
                        m_CdsDeclarationUcrCreationPresenter =
                            m_UnityContainer.Resolve<ICdsDeclarationUcrCreationPresenter>();

                        m_CdsDeclarationUcrCreationPresenter.Setup(m_ViewObject);

                    object returnObject;
                    // On Cancel, a DUCR is still built from the importer when both a trader
                    // reference and an importer number exist; otherwise nothing changes.
                    if (m_ModalDialogService.ShowDialog(m_CdsDeclarationUcrCreationPresenter, out returnObject) ==
                        MessageDialogResult.Cancel)
                    {
                        // user says they do not want to fill in a new value

                        //check if trader reference given and Importer is given.
                            if (CanCreateDucrFromImporterEoriAndTraderReference())
                            {
                                SetPreviousDocumentsReferenceFromParty(m_ViewObject.Importer.IdentificationNumber);

                            }

                            return;
                        }
                        var ducrReference = returnObject as string;
                        // Any other dialog result continues here, but an empty or non-string
                        // return value writes nothing.
                        if (string.IsNullOrEmpty(ducrReference))
                        {
                            return;
                        }

                        UpsertPreviousDocuments(ducrReference);
                    }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when getting the CRM Declaration Defaults").Exception(ex));
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        private bool SetPartyBasedOnDeclarationDefault(RunWorkerCompletedEventArgs e)
        {
            // Returns true when the DUCR was built from the declarant: either no default was found
            // or the default's flag for this direction is off. Returns false when the flag is on
            // and the user must be asked.
            if (!(e.Result is ICdsCrmDeclarationDefault declarationDefault))
            {
                SetPreviousDocumentsReferenceFromParty(m_ViewObject?.Declarant?.IdentificationNumber);
                return true;
            }

            if (m_IsImportDeclaration)
            {
                if (declarationDefault.UseEoriOnImportDeclaration)
                {
                    return false;
                }
                SetPreviousDocumentsReferenceFromParty(m_ViewObject?.Declarant?.IdentificationNumber);
                return true;
            }
            else
            {
                if (declarationDefault.UseEoriOnExportDeclaration)
                {
                    return false;
                }
                SetPreviousDocumentsReferenceFromParty(m_ViewObject?.Declarant?.IdentificationNumber);
                return true;
            }
        }

        private bool CanCreateDucrFromImporterEoriAndTraderReference()
        {
            return (!string.IsNullOrEmpty(m_ViewObject.TraderReference) && m_ViewObject.Importer != null && 
                    !string.IsNullOrEmpty(m_ViewObject.Importer.IdentificationNumber));

            }

        private void SetPreviousDocumentsReferenceFromParty(string eori)
        {
            // Both the trader reference and the EORI are required; if either is empty, no DUCR is
            // written.
            if (string.IsNullOrEmpty(m_ViewObject.TraderReference) || string.IsNullOrEmpty(eori))
            {
                return;
            }
            // Recomputed on every call, unlike the value captured at construction.
            int currentFormattedYear = (DateTime.Now.Year) % 10;
            string ducrToSet = $"{currentFormattedYear}{eori}-{m_ViewObject.TraderReference}";
            if (m_IsImportDeclaration)
            {
                UpsertPreviousDocuments(ducrToSet);
            }
            else
            {
                // For exports linked to a job, the count of declarations linked to that job
                // decides the part suffix. Without a job, the plain DUCR is used.
                var associateJobHeader = GetAssociatedJobHeader();
                if (associateJobHeader != null)
                {
                    Logger.Info(x => x.Message("About to invoke EntityLinkingServiceClient to get Declarations linked to Job for Exports."));
                    var jobHeaderIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associateJobHeader);
                    var cdsDeclarationIdentifiers = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobHeaderIdentifier);
                    m_LinkedDeclarationsCount = cdsDeclarationIdentifiers.Count();
                    ducrToSet = GenerateDucrForExportDeclaration(ducrToSet);
                }

                // A null result from the suffix generation means the trader reference is too long
                // for a suffix, so no DUCR is written.
                if (!string.IsNullOrEmpty(ducrToSet))
                {
                    UpsertPreviousDocuments(ducrToSet);
                }
            }

        }

        private IJobHeader GetAssociatedJobHeader()
        {
            Logger.Info(x => x.Message("Getting associated JobHeader for Exports."));
            if (m_AssociatedJobHeader != null) return m_AssociatedJobHeader;

            // An unsaved declaration (empty id) is matched to a job through its parent identifier.
            // A saved one is matched through the entity linking service.
            if (m_ViewObject.DeclarationIdentifier == Guid.Empty)
            {
                var parentIdentifier = m_ViewObject.WrappedEntity.Parent as IEntityIdentifier;
                if (parentIdentifier == null)
                {
                    return null;
                }

                m_AssociatedJobHeader = InvokeJobServiceToGetJobHeader(parentIdentifier);
                return m_AssociatedJobHeader;
            }

            var cdsDeclarationIdentifier =
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);
            Logger.Info(x => x.Message("Invoking EntityLinkingServiceClient to GetJobLinkedToCdsDeclaration for Cds Declaration {0} for Exports.",  cdsDeclarationIdentifier));
            var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            if (jobIdentifier == null)
            {
                return null;
            }

            m_AssociatedJobHeader = InvokeJobServiceToGetJobHeader(jobIdentifier);
            return m_AssociatedJobHeader;
        }

        private IJobHeader InvokeJobServiceToGetJobHeader(IEntityIdentifier jobIdentifier)
        {
            IJobHeader jobHeader = null;
            try
            {
                Logger.Info(x => x.Message("About to invoke JobServiceClient to get Job Header"));
                // Assumes the identifier also implements IUniqueIdentifier. Any failure, including
                // that cast, is logged and yields null.
                jobHeader = JobServiceClient.GetJob(((IUniqueIdentifier) jobIdentifier).Id, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {    
                Logger.Error(x => x.Message("An unexpected exception occured when invoking JobServiceClient to get Job Header").Exception(ex));
            }

            return jobHeader;
        }

        private string GenerateDucrForExportDeclaration(string ducrToSet)
        {
            Logger.Info(x => x.Message("Generating Ducr for Export Declarations."));
            var ducrToPad = m_LinkedDeclarationsCount.ToString();
            // A trader reference of 17 or more characters with at least one linked declaration
            // leaves no room for a suffix and returns null.
            if (string.IsNullOrEmpty(m_ViewObject.TraderReference) ||
                m_ViewObject.TraderReference.Length >= 17 && m_LinkedDeclarationsCount >= 1) return null;

            // With no linked declarations the DUCR is returned without a suffix.
            if (ducrToPad == "0")
            {
                return ducrToSet;
            }

            if (m_LinkedDeclarationsCount < 1)
            {
                return ducrToSet;
            }

            // References of 16 characters get a one-digit suffix: 3 linked gives "-3", and any
            // count from 9 up gives "-9".
            if (m_ViewObject.TraderReference.Length > 15)
            {
                ducrToPad = m_LinkedDeclarationsCount < 9 ? $"-{ducrToPad}" : "-9";
            }

            // References up to 15 characters get a two-digit suffix: 3 linked gives "-03", 12
            // gives "-12", and 99 or more gives "-99".
            if (m_ViewObject.TraderReference.Length <= 15)
            {
                ducrToPad = m_LinkedDeclarationsCount < 99 ? $"-{ducrToPad.PadLeft(2, '0')}" : "-99";
            }

            ducrToSet += ducrToPad;
            return ducrToSet;
        }

        private void UpsertPreviousDocuments(string ducrReference)
        {
            // perform upsert
            PreviousDocumentViewObject previousDocument = GetExistingDeclarationUcrPreviousDocument();
            // Updates the first DCR document in place, or creates one with the category chosen in
            // Manage and adds it to the view object.
            if (previousDocument != null)
            {
                previousDocument.Reference = ducrReference;
            }
            else
            {
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
                entity.Type = "DCR";
                entity.Category = m_PreviousDocumentCategory;
                entity.Reference = ducrReference;
                m_ViewObject.AddSubordinate<PreviousDocumentViewObject, ICdsPreviousDocument>(entity);
            }

            // Recording the trader reference here lets a later change of it be recognised as part
            // of this DUCR.
            m_TraderReferenceAtTimeDucrWasSet = m_ViewObject.TraderReference;

            if (m_IsImportDeclaration)
            {
                // Only imports fetch a part number after a DUCR is written; the fetch completes
                // later in the background.
                CheckAndSetDucrPart(ducrReference);
            }
        }

        private void CheckAndSetDucrPart(string ducrReference)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object obj, DoWorkEventArgs e)
                {
                    // The server supplies the next free part number for this DUCR. An error or an
                    // empty or null result leaves the DCS document unchanged.
                    e.Result = CdsDeclarationServiceClient.GetNextDeclarationUcrPartNumber(ducrReference);
                },
                // ReSharper disable once VariableHidesOuterVariable
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message($"An unexpected exception occured when fetching next DUCR part number for DUCR: [{ducrReference}]").Exception(e.Error));
                    }
                    else
                    {
                        var partNumber = e.Result as string;
                        if (partNumber == null || string.IsNullOrEmpty(partNumber))
                        {
                            return;
                        }

                        UpsertDucrPartNumber(partNumber);
                    }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when getting the CRM Declaration Defaults").Exception(ex));
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        private void UpsertDucrPartNumber(string partNumber)
        {
            // Same update-or-add rule as the DCR document, applied to the first DCS document.
            var ducrPartDocument = GetExistingDeclarationUcrPartPreviousDocument();
            if (ducrPartDocument != null)
            {
                ducrPartDocument.Reference = partNumber;
            }
            else
            {
                var entity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
                entity.Type = "DCS";
                entity.Category = m_PreviousDocumentCategory;
                entity.Reference = partNumber;
                m_ViewObject.AddSubordinate<PreviousDocumentViewObject, ICdsPreviousDocument>(entity);
            }
        }

        private PreviousDocumentViewObject GetExistingDeclarationUcrPartPreviousDocument()
        {
            return m_ViewObject.PreviousDocuments.FirstOrDefault(x => x.Type == "DCS");
        }

        public void TearDown()
        {
            // Does nothing if Manage was never called. Otherwise it detaches from the party chosen
            // by the import flag, matching how the handlers were bound.
            if (m_ViewObject == null)
            {
                return;
            }
            UnbindToPartyPropertyChanged();
        }

        private void UnbindToPartyPropertyChanged()
        {
            if (m_IsImportDeclaration)
            {
                m_ViewObject.Importer.PropertyChanged -= OnConsignorConsigneePartyChanged;
            }
            else
            {
                m_ViewObject.Exporter.PropertyChanged -= OnConsignorConsigneePartyChanged;
            }

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.Declarant.PropertyChanged -= OnDeclarantPartyChanged;
        }
    }
}
