namespace CYRETIX.Sequoia.Common.Resources
{
    public static class PrintEngineResources
    {
        /// <summary>
        /// The address of the printer cannot be empty.
        /// </summary>
        public static readonly string PrinterAddressCannotBeNull = PrintEngineStringResources.PrinterAddressCannotBeEmpty;

        /// <summary>
        /// The number of copies cannot be less than one.
        /// </summary>
        public static readonly string NumberOfCopiesCannotBeLessThanOne = PrintEngineStringResources.NumberOfCopiesCannotBeLessThanOne;

        /// <summary>
        /// There are no report to role mappings configured in the system. No printing can take place.
        /// </summary>
        public static readonly string NoReportToRoleMappingsHaveBeenConfigured = PrintEngineStringResources.NoReportToRoleMappingsHaveBeenConfigured;

        /// <summary>
        /// Report Name cannot be empty
        /// </summary>
        public static readonly string ReportNameCannotBeEmpty = PrintEngineStringResources.ReportNameCannotBeEmpty;

        /// <summary>
        /// Role name cannot be empty
        /// </summary>
        public static readonly string RoleCannotBeEmpty = PrintEngineStringResources.RoleCannotBeEmpty;

        ///<summary>
        /// "Printed via print queue"
        ///</summary>
        public static readonly string QueuePrintJobDefaultText = PrintEngineStringResources.QueuePrintJobDefaultText;
    }
}
