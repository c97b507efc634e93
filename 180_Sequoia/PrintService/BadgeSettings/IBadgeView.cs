using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService.BadgeSettings
{
    /// <summary>
    /// Handles displaying the badge based printer settings and report specific printer settings.
    /// </summary>
    public interface IBadgeView
    {
        IBadgeViewPresenter Presenter { get; set; }

        /// <summary>
        /// Displays the supplied badge based printer settings in the user interface.
        /// </summary>
        /// <param name="badgeCodes">Badges.</param>
        /// <param name="badgeDefaultPrinters">Badge default printers.</param>
        /// <param name="reportBadgeSpecificPrinters">Badge specific printers.</param>
        void DisplayBadgeBasedPrinterSettings(List<string> badgeCodes,
            Dictionary<string, PrinterSetting> badgeDefaultPrinters,
            Dictionary<string, PrinterSetting> reportBadgeSpecificPrinters);

        /// <summary>
        /// Selects the specified badge without a selected index changed event being fired.
        /// </summary>
        /// <param name="badgeCode">Badge code to select.</param>
        void SelectBadge(string badgeCode);

        void RefreshBadgeTree();
    }
}
