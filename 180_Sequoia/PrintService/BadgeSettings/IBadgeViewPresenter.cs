namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    public interface IBadgeViewPresenter : IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Removes the specified printer based on the printer setting.
        /// </summary>
        void RemoveReportSpecificPrinterFromBadge(PrinterSetting printerSetting);

        /// <summary>
        /// Adds a new badge based report specific printer.
        /// </summary>
        void AddReportSpecificPrinterToBadge(string badgeCode);

        /// <summary>
        /// Removes the default printer for the badge.
        /// </summary>
        void RemoveBadgeDefaultPrinter(string badgeCode);

        /// <summary>
        /// Adds a default printer for the specified badge.
        /// </summary>
        void AddBadgeDefaultPrinter(string badgeCode);

        void RemoveBadge(string badgeCode);

        void AddNewBadge();

        void RenameBadge(string name);
    }
}
