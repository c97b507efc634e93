namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    /// <summary>
    /// This type defines constants for command names in order to prevent potential mistakes typing
    /// the magic strings elsewhere in code.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        System.DiagnosticIdConstants.FxCopMsDn,
        System.DiagnosticIdConstants.CA1034_nested_types_should_not_be_visible,
        Justification = System.DiagnosticIdConstants.PurposeNameLookUp)]
    public class CommandNames
    {
        #region Command Constants

        /// <summary>
        /// Command Constants for activating the main view.
        /// </summary>
        public const string ActivateMainView = "command://activateMainView";

        /// <summary>
        /// Command Constants for closing the page.
        /// </summary>
        public const string CloseActivePage = "command://closeActivePage";

        /// <summary>
        /// Command Constants for closing all the page.
        /// </summary>
        public const string CloseAllPages = "command://closeAllPages";

        /// <summary>
        /// Command Constants for closing all other page except current page.
        /// </summary>
        public const string CloseAllPagesExceptCurrent = "command://closeAllPagesExceptCurrent";

        /// <summary>
        /// Command Constants for exiting the application.
        /// </summary>
        public const string ExitApplication = "command://exitApplication";

        /// <summary>
        /// Command Constants for navigating backward.
        /// </summary>
        public const string NavigateBackward = "command://navigateBackward";

        /// <summary>
        /// Command Constants for navigating forward.
        /// </summary>
        public const string NavigateForward = "command://navigateForward";

        /// <summary>
        /// Command Constants for new record.
        /// </summary>
        public const string NewRecord = "command://newRecord";

        /// <summary>
        /// Command Constants for opening record.
        /// </summary>
        public const string OpenRecord = "command://openRecord";

        /// <summary>
        /// Command Constants for delete.
        /// </summary>
        public const string DeleteRecord = "command://delete";

        /// <summary>
        /// Command Constants for deliver.
        /// </summary>
        public const string DeliverGoods = "command://deliver";

        /// <summary>
        /// Command Constants for refreshing.
        /// </summary>
        public const string Refresh = "command://refresh";

        /// <summary>
        /// Name of the QUANEBEX Inventory QueryBuilder.
        /// </summary>
        public const string QuanebexInventoryQueryBuilderName = "Find QUANEBEX Inventory";

        /// <summary>
        /// Command Constants for sending a consignment deletion request.
        /// </summary>
        public const string AirlineFallbackMenu = "command://sendConsignmentDeletionRequest";

        /// <summary>
        /// Command Constants for job QueryBuilder.
        /// </summary>
        public const string JobQueryBuilderName = "query:\\\\jobFind";

        #endregion Command Constants
    }
}
