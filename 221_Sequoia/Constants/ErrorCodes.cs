namespace CYRETIX.Sequoia.Client.Job.Constants
{
    /// <summary>
    /// Error codes.
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>
        /// Error that occur during the fetching of the JobList data.
        /// </summary>
        internal static string JobListFetchDataError = "30000";

        /// <summary>
        /// Error that occur during the fetching of the ShipmentList data.
        /// </summary>
        internal static string ShipmentListFetchDataError = "30100";

        /// <summary>
        /// Error that occur during the fetching of the AgentInventory data.
        /// </summary>
        internal static string AgentInventoryLookupFetchDataError = "30010";

        /// <summary>
        /// Error that occurs when the fetching of the Consolidation list data.
        /// </summary>
        internal static string ConsolidationListFetchDataError = "30100";

        /// <summary>
        /// Error that occur during the fetching of the document data.
        /// </summary>
        internal static string DocumentsPageFetchDataError = "30002";

        /// <summary>
        /// Error that occur during the fetching of the job header data.
        /// </summary>
        internal static string JobHeaderFetchDataError = "30003";

        /// <summary>
        /// Error that occur during the re-fetching of the job header data.
        /// </summary>
        internal static string JobHeaderReFetchDataError = "30004";

        /// <summary>
        /// Error that occur during the refetching  of the job header references data.
        /// </summary>
        internal static string JobReferencesReFetchDataError = "30005";

        /// <summary>
        /// Error that occur during the fetching of the ExternalJobReferenceType data.
        /// </summary>
        internal static string ExternalJobReferenceTypeFetchDataError = "30006";

        /// <summary>
        /// The error code that occurs when the fetching of the Unassigned declaration list fails.
        /// </summary>
        internal static string UnassignedCdsDeclarationListPresenterError = "30007";

        /// <summary>
        /// The error code that occurs when the fetching of the Unassigned declaration list fails.
        /// </summary>
        internal static string UnassignedSafetyAndSecurityDeclarationListPresenterError = "30008";
    }
}
