/*
 * Holds the named values the orchestration workflows share. These are resource codes, receive
 * timing defaults with their appSettings key names, process URIs and URI stems, customs status and
 * routing codes, and two parallel sets of inventory status ids alongside a set of document status
 * ids. It also holds XML element and attribute names, job task keys and retry settings. Most
 * members are compile-time constants. The retry, character set container and weight code members
 * are plain static fields, read at run time and open to reassignment. The class is internal, so
 * even its public members are visible only inside this assembly.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows
{
    /// <summary>
    /// Const members are copied into each place that uses them at compile time; because only this
    /// assembly can see them, rebuilding it is enough to pick up a changed value.
    /// </summary>
    internal static class Constants
    {
        #region Tracing

        internal const string TraceListenerCategory = "TraceListener";

        #endregion

        #region Resources - Error Message Descriptions

        /// <summary>
        /// Three consecutive integer codes, 5000 to 5002, each distinct; despite the region name
        /// they are numbers rather than message text, so any message is found by code, not held
        /// here.
        /// </summary>
        internal const int WfParentShouldBeSequence = 5000;
        internal const int WfCannotBeNull = 5001;
        internal const int WfNotValidExceptionType = 5002;
        /// <summary>
        /// The default receive timeout is split into four parts, each paired with the appSettings
        /// key name declared below; with every default taken the parts give 30 days, 0 hours, 0
        /// minutes and 0 seconds, a span of 30.00:00:00.
        /// </summary>
        internal const int WfDefaultReceiveTimeoutInDays = 30;
        internal const int WfDefaultReceiveTimeoutInHours = 0;
        internal const int WfDefaultReceiveTimeoutInMinutes = 0;
        internal const int WfDefaultReceiveTimeoutInSeconds = 0;
        /// <summary>
        /// Key names for overriding each timeout part in configuration; the text here and the key
        /// in the configuration file must agree exactly.
        /// </summary>
        internal const string WfAppSettingReceiveTimeoutInDaysName = "WfReceiveTimeoutInDays";
        internal const string WfAppSettingReceiveTimeoutInHoursName = "WfReceiveTimeoutInHours";
        internal const string WfAppSettingReceiveTimeoutInMinutesName = "WfReceiveTimeoutInMinutes";
        internal const string WfAppSettingReceiveTimeoutInSecondsName = "WfReceiveTimeoutInSeconds";
        /// <summary>
        /// Receive wait defaults follow the same four-part pattern with their own keys; with all
        /// defaults the wait is 1 day, shorter than the 30-day default timeout unless configuration
        /// changes either one.
        /// </summary>
        internal const int WfDefaultReceiveWaitInDays = 1;
        internal const int WfDefaultReceiveWaitInHours = 0;
        internal const int WfDefaultReceiveWaitInMinutes = 0;
        internal const int WfDefaultReceiveWaitInSeconds = 0;
        internal const string WfAppSettingReceiveWaitInDaysName = "WfReceiveWaitInDays";
        internal const string WfAppSettingReceiveWaitInHoursName = "WfReceiveWaitInHours";
        internal const string WfAppSettingReceiveWaitInMinutesName = "WfReceiveWaitInMinutes";
        internal const string WfAppSettingReceiveWaitInSecondsName = "WfReceiveWaitInSeconds";
        /// <summary>
        /// Human-readable sender name containing a space, rather than a coded identifier like the
        /// recipient codes below.
        /// </summary>
        internal const string WfPublishNotificationActivitySender = "Orchestration Engine";

        #endregion

        #region Workflow

        #region Process URIs

        #region CUSCAR

        internal const string CuscarFriProcessUri = "process://cuscar.fri.ccsuk";
        internal const string CuscarFrcProcessUri = "process://cuscar.frc.ccsuk";
        internal const string CuscarFrxProcessUri = "process://cuscar.frx.ccsuk";
        internal const string CuscarFcsProcessUri = "process://cuscar.fcs.ccsuk";

        #endregion const

        internal const string SendErtsReceiptProcessUri = "process://send.ertsreceipt.ccsuk";

        #endregion

        #region Common

        /// <summary>
        /// Short upper-case literal codes; under an ordinal comparison input in any other case does
        /// not match, so "xtc" is not equal to CusresXtcMessageSubtype.
        /// </summary>
        internal const string CusresXtcMessageSubtype = "XTC";
        internal const string CustomsStatusCodeEc = "EC";
        internal const string CustomsStatusCodeCx = "CX";
        internal const string CTypeShipmentDescriptionCode = "C";
        internal const string ETypeShipmentDescriptionCode = "E";
        internal const string TranshipmentMessageSubTypeName = "TSR";
        /// <summary>
        /// Named as the start of a sender address, so it suits a prefix test rather than full
        /// equality: a sender of CUKCTM98 followed by more characters begins with it but is not
        /// equal to it.
        /// </summary>
        internal const string CustomsStartOfSenderAddress = "CUKCTM98";
        /// <summary>
        /// The two recipient codes share the prefix CUKFFW98000 and differ only in their last three
        /// letters, so telling them apart needs the whole code.
        /// </summary>
        internal const string FsrCyretixRecipientCodeDoz = "CUKFFW98000DOZ";
        internal const string FsrCyretixRecipientCodeDvq = "CUKFFW98000DVQ";
        internal const string MulticastRecipientName = "multicast";
        /// <summary>
        /// ERTS inventory status ids are held as lower-case hyphenated GUID strings, the same form
        /// Guid.ToString() produces, so an ordinal comparison with a Guid converted that way
        /// matches, and Guid.Parse accepts them.
        /// </summary>
        internal const string ErtsInventoryStatusCodesAwaitingRenomination = "0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2";
        internal const string ErtsInventoryStatusCodesAwaitingSplit = "ebadb96a-1c33-4390-b1e2-9ca800fdc188";
        internal const string ErtsInventoryStatusCodesConsignmentSeizedDestroyedOrRetained = "c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f";
        internal const string ErtsInventoryStatusCodesConsignmentQueriedOrDetained = "f16a177d-74f9-408b-ab77-9b2a009914c6";
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingGoodsInspection = "5a95324b-b93a-4db4-91b7-9ca800fe3753";
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingRelease = "8d87b9a9-4b61-43ee-af68-9beec7941560";
        internal const string ErtsInventoryStatusCodesConsignmentReleased = "e88e6350-071c-4506-9730-9b2a0098c76d";
        internal const string ErtsInventoryStatusCodesGoodsPartiallyDelivered = "25ce1182-a758-461a-91e8-9b2a00988aad";
        internal const string ErtsInventoryStatusCodesInventoryError = "cdcec09a-0078-4022-9688-9ca800fe77e4";
        internal const string ErtsInventoryStatusCodesTransmissionFailed = "54935c72-239c-4eb1-867e-9ca800fe8d95";
        internal const string ErtsInventoryStatusCodesGoodsDiscrepancy = "0a8a2c5f-b239-4cae-bced-9b2a0098b3aa";
        internal const string ErtsInventoryStatusCodesGoodsDelivered = "c37da06e-1453-4f5f-8328-9b2a0098a2f4";
        internal const string ErtsInventoryStatusCodesConsignmentCreated = "d2137eb1-d5c0-447a-87d1-9cb500df7458";
        internal const string ErtsInventoryStatusCodesConsignmentSplit = "f73888b6-4bec-4ff9-8875-9cb900edb84e";
        internal const string ErtsInventoryStatusCodesSplitConsignmentCreated = "883ecb37-3d0f-45a9-8b14-9cb900ee68bd";
        internal const string ErtsInventoryStatusCodesConsignmentAwaitingRemovalRequest = "212cb264-9d9c-4295-8703-9d2e00d77e86";
        internal const string ErtsInventoryStatusCodesRemovalRequestSent = "36eb3e38-2945-42c5-86e2-9d2e00d79e3a";
        internal const string ErtsInventoryStatusCodesConsignmentReleasedAndAwaitingPartDelivery = "fddc32c7-df58-4911-a12e-9d28008ef910";
        internal const string ErtsInventoryStatusCodesConsignmentReleasedAndAwaitingDelivery = "ed5e2347-74f9-43a7-954e-9d28008f3dcd";
        internal const string ErtsInventoryStatusCodesGoodsPartiallyDeliveredAwaitingFurtherDelivery = "998777c4-dbd2-4bc4-886e-9d28008eb868";
        internal const string ErtsInventoryStatusCodesPreArrivalCreated = "b50bd23f-a48d-40de-bda5-9d3e00e448d2";
        internal const string ErtsInventoryStatusCodesUnidentifiedFreightAwaitingCreation = "2e341656-17eb-458d-91f4-9d4100b1ac93";
        internal const string ErtsInventoryStatusCodesUnidentifiedFreight = "4fb53eda-b189-43c3-935c-9d4000a4f428";
        internal const string ErtsInventoryStatusCodesAwaitingCreation = "a44326e1-a4e7-46ec-b227-9cb500bf8976";
        internal const string ErtsInventoryStatusCodesAwaitingCreationAndSplit = "afac7ae4-b6b1-4401-b22b-9cc400aa143e";
        internal const string ErtsInventoryStatusCodesAwaitingDeletion = "2cc0e4e5-a50e-4c1b-b188-9cb500c01acc";
        internal const string ErtsInventoryStatusCodesAwaitingAmendment = "14dcd793-9f55-4a16-a27f-9cb500c01357";
        internal const string ErtsInventoryStatusCodesAwaitingSplitDeletion = "c67d19d1-a405-43ef-b68c-9cca008b5bfe";
        /// <summary>
        /// Agent inventory status ids form a second set beside the ERTS ones. A state named in both
        /// sets has a different id in each, and each set has states the other lacks.
        /// ConsignmentSplit appears only for ERTS, and the inter-airport and transhipment
        /// removal-request-sent states appear only for Agent.
        /// </summary>
        internal const string AgentInventoryStatusCodesAwaitingRenomination = "338fdff6-f122-4ff2-8ef5-9ca800fec51b";
        internal const string AgentInventoryStatusCodesAwaitingSplit = "8df244f4-3025-43f0-b7c6-9ca800fee072";
        internal const string AgentInventoryStatusCodesConsignmentSeizedDestroyedOrRetained = "62ef59ca-5f77-4af1-9aed-9ca800fef896";
        internal const string AgentInventoryStatusCodesConsignmentQueriedOrDetained = "5634ff2f-a612-45d4-8f32-9ca800ff0efb";
        internal const string AgentInventoryStatusCodesConsignmentAwaitingGoodsInspection = "4a732b11-bc6f-4465-aa14-9ca800ff1df4";
        internal const string AgentInventoryStatusCodesConsignmentAwaitingRelease = "90bd0036-6246-4005-9891-9ca800ff3407";
        internal const string AgentInventoryStatusCodesConsignmentReleased = "7def6833-4f29-4305-856a-9ca800ff47d8";
        internal const string AgentInventoryStatusCodesGoodsPartiallyDelivered = "27a2ca3d-e3a2-413e-8535-9ca800ff587c";
        internal const string AgentInventoryStatusCodesInventoryError = "8a201c22-6c96-40a9-8a43-9ca800ff6921";
        internal const string AgentInventoryStatusCodesTransmissionFailed = "c8a7ef27-0c08-44b9-a2a9-9ca800ff8234";
        internal const string AgentInventoryStatusCodesGoodsDiscrepancy = "1cc4ee66-a70e-4f01-9de8-9ca800ff9121";
        internal const string AgentInventoryStatusCodesGoodsDelivered = "0728001e-e841-4999-8dbf-9ca800ff9d19";
        internal const string AgentInventoryStatusCodesConsignmentCreated = "17970004-f3e1-440b-80b9-9ca901009ad0";
        internal const string AgentInventoryStatusCodesConsignmentAwaitingRemovalRequest = "37490416-849a-4359-999a-9d520099bc0a";
        internal const string AgentInventoryStatusCodesConsignmentInterAirportRemovalRequestSent = "d20bedca-6055-4a7e-8807-9ad500ad6a18";
        internal const string AgentInventoryStatusCodesConsignmentTranshipmentRemovalRequestSent = "865fb131-f7b4-4c2f-9b21-9ad500ad81b7";
        internal const string AgentInventoryStatusCodesPrearrivalCreated = "3179bbaf-974d-46c3-b4c9-9d3c00c4c639";
        /// <summary>
        /// Holds exactly the same string as AgentInventoryStatusCodesInventoryError, so both names
        /// match one status id and they cannot both be case labels in a single switch statement.
        /// </summary>
        internal const string AgentInventoryStatusCodesInventoryFailure = "8a201c22-6c96-40a9-8a43-9ca800ff6921";

        #region DocumentStatus Status ids

        /// <summary>
        /// Document status ids, in the same lower-case GUID string form, grouped by name into
        /// accepted, lodged, cancellation and error outcomes.
        /// </summary>
        internal const string Created = "9dacd232-d0e7-4bf6-adac-9c4700a46930";

        internal const string AwaitingTransmission = "5879c7dc-bda2-43ea-895f-9c4700a47c8c";

        internal const string Submitted = "323c883d-ae9e-47f0-8b2d-9c4700a4856e";

        internal const string Accepted = "fed4d500-317e-421f-ad9e-9c4700a4abe8";

        internal const string AcceptedAndDetained = "2bc74118-6bb7-4790-b922-9c4700a4b51f";

        internal const string AcceptedAndPermittedToProgress = "cf6d5848-8089-48a3-b854-9c4700a4bc20";

        internal const string AcceptedAndDeparted = "05dd790d-5765-43db-89cc-9c4700a4c353";

        internal const string AcceptedAndTeleasedToQueensWarehouse = "dab6abf2-5ab7-47e0-84f6-9ca8009439bb";

        internal const string AcceptedAndFinalised = "accfed81-eace-45b9-bfee-9ca900896c83";

        internal const string AcceptedAndSiezed = "09adbf33-193d-4862-8dcc-9ca900897f84";

        internal const string AcceptedAndDestroyed = "1dbbf978-ab11-45b4-803f-9ca900899c52";

        internal const string AcceptedAndCleared = "51b575b0-a3d1-4212-89bd-9ca90089aeee";

        internal const string Lodged = "1b6b4588-c223-4b57-8626-9ca90089c2d9";

        internal const string LodgedAndQueried = "612e3f44-9fbb-4564-9d50-9ca90089d131";

        internal const string LodgedAndDetained = "57349683-a4ea-46ef-9b56-9ca90089dfe7";

        internal const string LodgedAndAwaitingDeletion = "2fc8b72e-465c-4a6d-8c54-9ca90089effd";

        internal const string CancellationRequested = "3c7231d4-b60b-498b-8a75-9ca9008a09f7";

        internal const string ErrorsReported = "bb62d05e-0f06-40e6-b7b2-9ca9008a2cb6";

        internal const string AcceptedWithErrors = "892405f1-7a11-4dbe-983a-9ca9008a8bb4";

        internal const string LodgedWithErrors = "1bd1f0cf-8d7b-4c49-8a66-9ca9008a9b33";

        internal const string TransmissionFailed = "9837707e-cbd1-4f55-82c0-9ca9008b0c71";

        internal const string CancelationRequestedAwaitingTransmission = "653d1492-5dc4-4b92-8523-9ca9008b3653";

        internal const string LodgedAndAwaitingCancellation = "7fb60ce3-380a-4bac-90b9-9ca9008b79d7";

        internal const string AcceptedAndAwaitingCancellation = "dbcc0aa1-574c-4b8b-b008-9ca9008b9a6b";

        internal const string LodgedAndCancellationRefused = "104d920d-56c5-461e-ab66-9ca9008c0c73";

        internal const string AcceptedAndCancellationRefused = "4af06e3f-9b4f-4eee-9ab8-9ca9008c1f8c";

        internal const string AcceptedAndQueried = "23b29eed-a9ca-4d3c-b850-9ca9008c7944";

        /// <summary>
        /// Distinct from AgentInventoryStatusCodesInventoryFailure despite the similar name; this
        /// one sits among the document status ids and has its own value.
        /// </summary>
        internal const string InventoryFailure = "80a486b0-3bd0-4b23-927a-9d6600955c6c";
        #endregion

        #endregion CONSTS - Common.

        #region CUSRES
        /// <summary>
        /// Regular expression character class that matches one character from the listed set. In
        /// this verbatim string a doubled quote stands for one double quote, the period is literal
        /// inside the brackets, and the hyphen, at sign and square brackets are escaped. In
        /// "A&amp;B (UK)" it matches &amp;, ( and ). Because &amp; is in the set, if ampersands are
        /// to be replaced with AmpersandReplacement in the same text, that has to happen before
        /// matches are removed.
        /// </summary>
        internal const string InvalidCharacterString = @"[().\-\@'"":;<>\[\]{}!£$%^&*_+#~/`¬?,]";
        /// <summary>
        /// Padded with a space on each side so a replaced ampersand does not join its neighbours:
        /// "A&amp;B" becomes "A AND B".
        /// </summary>
        internal const string AmpersandReplacement = " AND ";
        internal const string CusresDummyReportName = "DTI-E2";
        /// <summary>
        /// Camel-cased XML element names for the CUSRES section; XML names are case-sensitive, so
        /// each must match the element name in the document exactly.
        /// </summary>
        internal const string OriginShedElementName = "originShed";
        internal const string OriginShedLocationElementName = "originShedLocation";
        internal const string AirWaybillPrefixElementName = "airWaybillPrefix";
        internal const string AirWaybillMasterElementName = "airWaybillMaster";
        internal const string AirWaybillHouseElementName = "airWaybillHouse";
        internal const string SplitReferenceElementName = "splitReference";
        internal const string DefaultAttributeName = "value";
        #endregion CUSRES

        #region CLOSURE
        /// <summary>
        /// Ends with a dot and so, unlike the CUSCAR URIs, is a prefix rather than a complete URI;
        /// a further segment has to follow the dot to form a full process URI.
        /// </summary>
        internal const string ClosureProcessUriStem = "process://ukcinv.cst.";
        #endregion CLOSURE

        #region AIR ASSOCIATIOPN
        internal const string AssociationProcessUri = "process://ukcinv.eac.";
        internal const string DisAssociationProcessUri = "process://ukcinv.eacd.";
        
        #endregion AIR ASSOCIATIOPN

        #region Output Routing Suppression

        /// <summary>
        /// The name of the file containing the suppression instructions.
        /// </summary>
        internal const string UkctrlSuppressionFileName = "UkCtrlSuppression.xml";

        /// <summary>
        /// The name of the node containing suppression details for a given process.
        /// </summary>
        internal const string SuppressionNodeName = "codeToExclude";

        /// <summary>
        /// The name (ie. not value) of the attribute that holds the CUSTOMS ROUTING name.
        /// </summary>
        internal const string CodeAttributeName = "code";

        #endregion Output Routing Suppression

        #region Air Inventory

        internal const string CcsukInventoryTaskKey = "jobTask://imports.air.inventoryConsignment";
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        #endregion Air Inventory

        #region Shipment

        internal const string ShipmentTaskKey = "jobTask://shipment";

        #endregion
        #region DEP

        internal const string DepTaskKey = "jobTask://dep.arriveGoods";

        #endregion
        #region Finalisation

        internal const string FinalisationCacheName = "FinalisationManager";

        #endregion
        #endregion Finalisation

        /// <summary>
        /// The name of the message type element
        /// </summary>
        internal const string ReportTypeElementName = "reportType";
        /// <summary>
        /// The element name for the Customs Location Where Entry Submitted Epu.
        /// </summary>
        public const string CustomsLocationWhereEntrySubmittedEpuElementName = "customsLocationWhereEntrySubmittedEpu";
        /// <summary>
        /// The name of the element for the entry number
        /// </summary>
        public const string EntryNumberElementName = "entryNumber";

        /// <summary>
        /// The name of the element for the entry date
        /// </summary>
        public const string EntryDateElementName = "entryDate";

        /// <summary>
        /// The name of the element for the recipient code 
        /// </summary>
        public const string RecipientCodeElementName = "recipientCode";

        /// <summary>
        /// The name of the element for the Declaration Ucr
        /// </summary>
        public const string DeclarationUcrElementName = "declarationUcr";
        
        /// <summary>
        /// The name of the element for the Declaration Ucr Part Number
        /// </summary>
        public const string DeclarationUcrPartNumberElementName = "declarationUcrPartNumber";

        /// <summary>
        /// The name of the element for the Original message type name i.e. CDS
        /// </summary>
        public const string OriginalMessageTypeElementName = "originalMessageType";

        /// <summary>
        /// The name of the element for the Job Reference
        /// </summary>
        public const string JobReferenceElementName = "jobReference";

        /// <summary>
        /// The name of the element for the Master UCR
        /// </summary>
        public const string MasterUcrElementName = "masterUcr";

        /// <summary>
        /// The name of the element for the Report Owners
        /// </summary>
        public const string ReportOwnersElementName = "reportOwners";


        #region TransmissionFailure Manager

        // network error > default number of retries
        public static int DefaultMaxRetries = 3;

        // network error > default retry delay time on retry fail automated
        public static int DefaultDelayPeriodSecs = 5;

        /// <summary>
        /// A static field rather than a const: its value is read at run time and can be reassigned,
        /// which changes it for every user in the process, as with the retry settings above.
        /// </summary>
        public static string CharacterSetContainerName = "CharacterSetContainer";

        #endregion

        /// <summary>
        /// Single-letter weight unit code, also a mutable static field rather than a const, so an
        /// assignment anywhere in the assembly changes it for all later reads.
        /// </summary>
        internal static string KilogramsWeightCode = "K";
    }
}
