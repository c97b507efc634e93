/*
 * Badge presenter edits: add, remove or rename badges, and add or remove each badge's default and
 * report-specific printers.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.BadgeSettings
{
    public interface IBadgeViewPresenter : IPrinterConfigurationPresenter
    {
        /// <summary>
        /// Removing takes the PrinterSetting itself, while adding takes only the badge code.
        /// </summary>
        void RemoveReportSpecificPrinterFromBadge(PrinterSetting printerSetting);

        void AddReportSpecificPrinterToBadge(string badgeCode);

        void RemoveBadgeDefaultPrinter(string badgeCode);

        void AddBadgeDefaultPrinter(string badgeCode);

        void RemoveBadge(string badgeCode);

        void AddNewBadge();

        void RenameBadge(string name);
    }
}
