/*
 * Badge printer view: lists badge codes with their default and report-specific printers keyed by
 * string, selects a badge, and refreshes its tree.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask.BadgeSettings
{
    public interface IBadgeView
    {
        IBadgeViewPresenter Presenter { get; set; }

        void DisplayBadgeBasedPrinterSettings(List<string> badgeCodes, Dictionary<string, PrinterSetting> badgeDefaultPrinters, Dictionary<string, PrinterSetting> reportBadgeSpecificPrinters);

        void SelectBadge(string badgeCode);

        void RefreshBadgeTree();
    }
}
