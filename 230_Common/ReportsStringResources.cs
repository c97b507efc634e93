using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Common.Resources
{
    [SuppressMessage("CYRETIX.All.CodeAnalysis", "CYRETIX28030:DoNotDuplicateResourceFiles", Justification = "Duplicating resources here is a bad thing")]
    public static class ReportsStringResources
    {
        /// <summary>
        /// Unknown report response type.
        /// </summary>
        public static readonly string InvalidReportSubtype = ReportsResources.InvalidReportSubtype;

        /// <summary>
        /// The maximum {0} of {1} accounting rejections has been received from CCSUK.
        /// </summary>
        public static readonly string MaximumXOfYAccountingRejections = ReportsResources.MaximumXOfYAccountingRejections;

        ///<summary>
        /// "ResponseDataItemResponses is null"
        ///</summary>
        public static readonly string ResponseDataItemResponsesNull = ReportsResources.ResponseDataItemResponsesNull;

        ///<summary>
        /// "SadAcceptanceRepsonse not to be null"
        ///</summary>
        public static readonly string SadAcceptanceRepsonseNotToBeNull = ReportsResources.SadAcceptanceRepsonseNotToBeNull;

        ///<summary>
        /// "TagsItemDetailItem null or no Items"
        ///</summary>
        public static readonly string TagsItemDetailItemNullOrNoItems = ReportsResources.TagsItemDetailItemNullOrNoItems;

        /// <summary>
        /// "Renderer not set to PreLodgementReportTagsType"
        /// </summary>
        public static readonly string RendererNotSetToPreLodgementReportTagsType = ReportsResources.RendererNotSetToPreLodgementReportTagsType;

        ///<summary>
        /// "Unable to locate {0}{1}"
        ///</summary>
        public static readonly string UnableToLocateX = ReportsResources.UnableToLocateX;

        ///<summary>
        /// "Unable to load {0} data for {1} : {2}"
        ///</summary>
        public static readonly string XReportForYMissingDataZ = ReportsResources.XReportForYMissingDataZ;

        ///<summary>
        /// "ERTSInventory object cannot be null"
        ///</summary>
        public static readonly string ErtsInventoryCannotBeNull = ReportsResources.ErtsInventoryCannotBeNull;

        ///<summary>
        /// "ERTSReleaseNoteReport object cannot be null"
        ///</summary>
        public static readonly string ErtsReleaseNoteCannotBeNull = ReportsResources.ErtsReleaseNoteCannotBeNull;

        ///<summary>
        /// "Removal Report not to be null"
        ///</summary>
        public static readonly string RemovalReportNotToBeNull = ReportsResources.RemovalReportNotToBeNull;

        ///<summary>
        /// "Removal not to be null"
        ///</summary>
        public static readonly string RemovalNotToBeNull = ReportsResources.RemovalNotToBeNull;

        ///<summary>
        /// "RemovalReport needs Response"
        ///</summary>
        public static readonly string RemovalReportNeedsResponse = ReportsResources.RemovalReportNeedsResponse;

        ///<summary>
        /// "Agent Inventory not to be null"
        ///</summary>
        public static readonly string AgentInventoryNotToBeNull = ReportsResources.AgentInventoryNotToBeNull;

        ///<summary>
        /// "Removal needs at least one Removal Report"
        ///</summary>
        public static readonly string RemovalNeedsAtLeastOneRemovalReport = ReportsResources.RemovalNeedsAtLeastOneRemovalReport;

        ///<summary>
        /// "Invalid declaration type below threshold"
        ///</summary>
        public static readonly string C1ReportInvalidDeclarationType = ReportsResources.C1ReportInvalidDeclarationType;

        ///<summary>
        /// "Passed Removal Report must match exist"
        ///</summary>
        public static readonly string PassedRemovalReportMustMatchExisting = ReportsResources.PassedRemovalReportMustMatchExisting;

        /// <summary>
        /// Pieces Received Exceeds Pieces Expected
        /// </summary>
        public static readonly string PiecesRecievedExceedsPiecesExpected = ReportsResources.PiecesRecievedExceedsPiecesExpected;

        /// <summary>
        /// Unable to convert business object summary to type {0}
        /// </summary>
        public static readonly string UnableToConvertBusinessObjectSummarytoTypeX = ReportsResources.UnableToConvertBusinessObjectSummarytoTypeX;

        /// <summary>
        /// Report data source is not of the correct type. Data actually supplied is of type '{0}' but should be of type '{1}'
        /// </summary>
        public static readonly string ReportDataSourceNotOfTheCorrectTypeXMessage = ReportsResources.ReportDataSourceNotOfTheCorrectTypeXMessage;

        /// <summary>
        /// Element named '{0}' with attribute named '{1}' is missing in '{2}' report
        /// </summary>
        public static readonly string ElementNameXWithAttributeYForReportZMissingMessage = ReportsResources.ElementNameXWithAttributeYForReportZMissingMessage;
    }
}
