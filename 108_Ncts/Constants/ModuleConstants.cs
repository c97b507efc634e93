using System;

namespace CYRETIX.Sequoia.Client.Ncts.Constants
{
    // ReSharper disable InconsistentNaming
    internal class ModuleConstants
    {
        /// <summary>
        /// This constant is the Uri of the NCTS module.
        /// </summary>
        internal const string NctsModuleUri = "module://ncts";

        internal const string NctsMovementMainPageViewUri = "presenter://nctsMovementMainPage";

        /// <summary>
        /// This constant is the Uri of the presenter that is used to edit movement declarations.
        /// </summary>
        internal const string NctsMovementDeclarationsViewUri = "presenter://nctsMovementDeclaration";

        /// <summary>
        /// This constant is the Uri of the presenter that is used to edit movement arrivals.
        /// </summary>
        internal const string NctsMovementArrivalsViewUri = "presenter://nctsMovementArrival";

        /// <summary>
        /// This constant is the Uri of the presenter that enables the GMS report.
        /// </summary>
        internal const string NctsCtGuaranteeReportPresenter = "presenter://nctsMovementCtGuaranteeReport";

        /// <summary>
        /// This constant contains the name of an index that applies to the Movement business object.
        /// This index comes from the RDB schema.
        /// </summary>
        internal const string MovementLrnIndexName = "IX_UniqueTransitMovementLrn";

        /// <summary>
        /// This constant is used when scoping SDRS to a specific account.
        /// </summary>
        internal const string AccountSpecificNctsDefaultsNodeName = "node://accountSpecificNctsDefaultsNodeName";

        /// <summary>
        /// This constant is the property name of column that is NOT bound to an object.
        /// </summary>
        internal const string UnboundAirWaybillColumn = "MasterAwbColumn";

        /// <summary>
        /// This constant contains the Uri of the presenter that is used when looking up agent inventories that are not assigned to any movement.
        /// </summary>
        internal const string NctsAgentInventoryLookupPresenter = "lookupDialog://nctsUnassignedAgentInventoryLookupPresenter";

        /// <summary>
        /// This constant contains the Uri of the presenter that is used when looking up consolidations that are not assigned to any movement.
        /// </summary>
        internal const string NctsConsolidationLookupPresenter = "lookupDialog://nctsUnassignedConsolidationLookupPresenter";

        /// <summary>
        /// This constant contains the Uri of the presenter that is used when looking up shipments that are not assigned to any movement.
        /// </summary>
        internal const string NctsShipmentLookupPresenter = "lookupDialog://nctsUnassignedShipmentLookupPresenter";

        /// <summary>
        /// This constant is the name of the predictive text provider that gives access to previous NCTS document types.
        /// </summary>
        internal const string PredictiveTextProviderNctsPreviousDocumentType = "predictiveText://nctsPreviousDocumentType";

        /// <summary>
        /// This constant is the name of the predictive text provider that gives access to special mention codes.
        /// </summary>
        internal const string PredictiveTextProviderNctsSpecialMentionCode = "predictiveText://nctsSpecialMentionCode";

        /// <summary>
        /// This constant is the suffix that should be appended to the declaration errors PDF report's name.
        /// </summary>
        internal const string DeclarationErrorsPdfReportSuffix = "_Errors";

        /// <summary>
        /// This constant is the suffix that should be appended to the arrival errors PDF report's name.
        /// </summary>
        internal const string ArrivalErrorsPdfReportSuffix = "_Errors";

        /// <summary>
        /// This constant is the process name that allows the PCC to reset POD imagery based on amendation, movement updated, 
        /// and declaration and arrival statuses.
        /// </summary>
        internal const string SendMovementUpdate = "process://process.nctsmovementupdated.nctsmovement";

        /// <summary>
        /// This constant is the name of the database-level constraint that controls the movement reference.
        /// </summary>
        internal const string MovementMrnCheckConstraintName = "DF_NctsMovement_MovementReference";

        /// <summary>
        /// This constant defines the name of the Print presenter that will be used to print a TAD report.
        /// </summary>
        internal const string TadReportPrintName = "tad";

        /// <summary>
        /// This constant is the EIP Name of the rendering component that is handling NCTS documents node.
        /// </summary>
        internal const string NctsDocumentsNodeName = "documents://Movement";

        /// <summary>
        /// This constant is the name of the endpoint the NCTS client will use.
        /// </summary>
        internal const string NctsServiceEndpointName = "endPointNctsServiceNetTcp";

        /// <summary>
        /// This constant is the name of the endpoint the Cache client will use.
        /// </summary>
        internal const string CacheServiceEndPointName = "endPointCacheServiceNetTcp";

        #region Ui presenter constants.

        //
        // The following constants are used to name the UI presenters (editors,
        // lookups dialogs, etc.)
        //

        #region Editor constants.

        /// <summary>
        /// This constant is the name of the editor that will display a transit guarantee summary.
        /// </summary>
        public const string TransitGuaranteeSummaryPresenterName = "editor://" + "transitGuaranteeSummary";

        public const string NctsStatusHistoryListPresenterName = "editor://" + "NctsStatusHistoryListPresenter";

        public const string NctsStatusHistoryPresenterName = "editor://" + "NctsStatusHistoryPresenter";

        public const string CtGuaranteeFindQueryRepositoryName = "query:\\\\" + "nctsCtGuaranteeFind";

        internal const string FindTransitDeclarationRepositoryName = "query:\\\\" + "nctsDeclarationFind";

        internal const string FindTransitDeclarationViewUri = "presenter://transitDeclarationSearchMainPage";

        internal const string FindTransitDeclarationsUri = "presenter://nctsFindMovement";

        /// <summary>
        /// Name for the EU Customs Office editor.
        /// </summary>
        internal const string EuCustomsOfficeEditorName = "editor://" + "euCustomsOffice";

        #endregion

        #region Summary column format constants.

        /// <summary>
        /// This constant contains the gross mass summary column format.
        /// </summary>
        internal const string GrossMassSummaryColumnFormatString = "{0:N3}";

        /// <summary>
        /// This constant contains the net mass summary column format.
        /// </summary>
        internal const string NetMassSummaryColumnFormatString = "{0:N3}";

        /// <summary>
        /// This constant contains the item packages summary column format.
        /// </summary>
        internal const string ItemPackagesSummaryColumnFormatString = "{0:N0}";

        #endregion

        #endregion

        /// <summary>
        /// This constant is the name of the endpoint the NCTS message processing client will use.
        /// </summary>
        internal const string NctsMessageProcessingServiceClientEndpointName = "endPointNctsMessageProcessing";
    }
    // ReSharper restore InconsistentNaming
}
