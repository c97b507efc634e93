namespace CYRETIX.Sequoia.Client.Export.Constants
{
    #region Using directives

    #endregion

    /// <summary>
    /// Holds the error codes for this module
    /// </summary>
    internal static class ErrorCodes
    {
        #region Module error codes

        /// <summary>
        /// The error code for import shipment list fetch data error.
        /// </summary>
        internal static string ShipmentListFetchDataError = "30100";

        /// <summary>
        /// The consolidation list fetch data error.
        /// </summary>
        internal static string ConsolidationListFetchDataError = "30100";

        /// <summary>
        /// The consolidation lookup list fetch data error.
        /// </summary>
        internal static string ConsolidationLookupListFetchDataError = "30101";

        /// <summary>
        /// The error when there are issues retrieving Departments
        /// </summary>
        internal static string DepListFetchDataError = "30102";

        /// <summary>
        /// The error when there is a failure to open a shipment
        /// </summary>
        internal static string OpenShipmentErrorCode = "30103";

        /// <summary>
        /// The error when there is a failure to open a consolidation.
        /// </summary>
        internal static string OpenConsolidationErrorCode = "30104";

        /// <summary>
        /// The error when there is an issue in retrieving the value of Airline export fallback for consignments
        /// </summary>
        internal static string RetrieveIsAirlineExportFallbackEnabledErrorCode = "30105";

        /// <summary>
        /// The error when there is a failure to retrieve an AirWayBill.
        /// </summary>
        internal static string AirWayBillFetchError = "30106";

        /// <summary>
        /// The error when there is an error when trying to retrieve a consolidation's documents
        /// </summary>
        internal static string ConsolidationDocumentsFetchFailError = "30107";

        /// <summary>
        /// The error when there is an error when trying to retrieve a shipment's documents
        /// </summary>
        internal static string ShipmentDocumentsFetchFailError = "30108";

        /// <summary>
        /// The error code for any error encountered when fetching the chargeable volume details from a job
        /// </summary>
        internal static string JobFetchChargeableVolumeErrorCode = "30109";

        /// <summary>
        /// Error code when fetching a consignment task fails.
        /// </summary>
        internal static string ConsignmentTaskFetchErrorCode = "30110";

        #endregion
    }
}
