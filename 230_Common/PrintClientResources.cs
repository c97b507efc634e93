namespace CYRETIX.Sequoia.Common.Resources
{
    public static class PrintClientResources
    {
        #region Banners/Titles
        ///<summary>
        /// Title for the Print Client Application window
        ///</summary>
        public static readonly string PrintClientTitle = PrintClientStringResources.PrintClientTitle;

        ///<summary>
        /// Title for Editing a new/existing printer
        ///</summary>
        public static readonly string EditingPrinterTitle = PrintClientStringResources.EditingPrinterTitle;

        /// <summary>
        /// Printer is busy
        /// </summary>
        public static readonly string PrinterPrinting = PrintClientStringResources.PrinterPrinting;

        /// <summary>
        /// Printer is idle
        /// </summary>
        public static readonly string PrinterIdle = PrintClientStringResources.PrinterIdle;

        /// <summary>
        ///  Are you sure you want to remove the report to role mapping with report name = {0} and Role = {1 }
        /// </summary>
        public static readonly string ConfirmRemovalOfReportToRoleMapping = PrintClientStringResources.ConfirmRemovalOfReportToRoleMapping;
        #endregion

        #region Confirmations
        /// <summary>
        /// Are you sure you want to remove the Printer named {0}
        /// </summary>
        public static readonly string ConfirmRemovalOfPrinter = PrintClientStringResources.ConfirmRemovalOfPrinter;

        /// <summary>
        /// Confirm Removal of a printer
        /// </summary>
        public static readonly string ConfirmRemovalOfPrinterTitle = PrintClientStringResources.ConfirmRemovalOfPrinterTitle;

        /// <summary>
        /// Are you sure you want to save this printer
        /// </summary>
        public static readonly string ConfirmSaveChangesToPrinters = PrintClientStringResources.ConfirmSaveChangesToPrinters;

        /// <summary>
        /// Confirm saving changes to a configured printer
        /// </summary>
        public static readonly string ConfirmSaveChangeTitle = PrintClientStringResources.ConfirmSaveChangeTitle;

        /// <summary>
        /// Confirm deleting a Report To Role Mapping
        /// </summary>
        public static readonly string ConfirmRemovalOfReportTitle = PrintClientStringResources.ConfirmRemovalOfReportTitle;
        #endregion

        #region Messages
        /// <summary>
        /// A printer with the address {0} has already been configured.
        /// </summary>
        public static readonly string PrinterAlreadyConfigured = PrintClientStringResources.PrinterAlreadyConfigured;

        ///<summary>
        /// Printer mapping with the report name = '{0}', role = '{1}' already exists in the system
        ///</summary>
        public static readonly string PrinterMappingAlreadyExists = PrintClientStringResources.PrinterMappingAlreadyExists;

        ///<summary>
        /// Title for View Print Queue Items window, displayed in the Print Client
        ///</summary>
        public static readonly string ViewPrintQueueTitle = PrintClientStringResources.ViewPrintQueueTitle;

        ///<summary>
        /// Message shown when no print job date is found
        ///</summary>
        public static readonly string NoPrintJobDate = PrintClientStringResources.NoPrintJobDate;
        #endregion
    }
}
