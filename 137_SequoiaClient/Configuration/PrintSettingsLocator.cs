/*
 * Chooses a printer-settings element from a configuration section for a report, using the report's
 * user role, report name and badge code. FindPrinterSettings first normalises the role on the
 * report object itself, then GetMatchingPrinterSettings runs a fixed cascade of lookups and stops
 * at the first one that returns anything. Each lookup pairs every setting with each of its
 * mappings and filters them, ignoring case under the invariant culture. Only the first element of
 * the winning lookup is returned, or null when every step comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration
{
    internal static class PrintSettingsLocator
    {
        /// <summary>
        /// The logger is keyed to the declaring type, which is found through reflection on the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A mapping whose report name is this value is what the role-only and badge-only lookups
        /// match on.
        /// </summary>
        private const string DefaultReport = "default";

        /// <summary>
        /// This writes back into report.ReferenceData.UserRole, so the caller sees the normalised
        /// role afterwards.
        /// </summary>
        internal static PrinterSettingConfigurationElement FindPrinterSettings(IReportPrinter report, PrinterSettingConfigurationSection section)
        {
            // The settings are copied into a list because the cascade may scan them up to seven
            // times.
            var queryablePrinterSettings = section.PrinterSettings.Cast<PrinterSettingConfigurationElement>().ToList();
            
            Logger.Debug(x => x.Message("Looking for printer settings for use with: {0}", report.ReferenceData.ReportName));

            // A null or empty role is replaced before the ToLower call below, which would
            // otherwise throw on null.
            if(string.IsNullOrEmpty(report.ReferenceData.UserRole))
            {
                Logger.Debug(x => x.Message("UserRole is not defined for this report: {0}, setting to '___'", report.ReferenceData.ReportName));
                report.ReferenceData.UserRole = "___";
            }

            // The role is lowercased with the invariant culture, so "PrintClient01" matches too,
            // and it is then treated as the default role token.
            if (report.ReferenceData.UserRole.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "printclient01")
            {
                Logger.Debug("UserRole is defined as 'printClient01', an old default setting. Redefining as $asmdefault$");
                report.ReferenceData.UserRole = "$asmdefault$";
            }
                
            var matchingPrinterSettings = GetMatchingPrinterSettings(report, queryablePrinterSettings);
            
            if(matchingPrinterSettings.Any())
            {
                // When several settings match, or one setting matches through two mappings, the
                // first in configuration order wins.
                if(matchingPrinterSettings.Count() > 1)
                    Logger.Debug("Found more than one matching entry in the Printer Settings, using the first");
                return matchingPrinterSettings.First();
            }
                
            return null;
        }

        /// <summary>
        /// The lookup order is: role with report, default role with report, role with the "default"
        /// report, badge with report, default badge with report, badge with the "default" report,
        /// and finally default role with the "default" report. For example, take role "nurse",
        /// report "Label" and no badge. The search tries Label/nurse, then Label/$asmdefault$, then
        /// default/nurse. It skips the badge-with-report step, tries Label with badge $asmdefault$,
        /// skips the badge-only step, and ends at default/$asmdefault$.
        /// </summary>
        private static List<PrinterSettingConfigurationElement> GetMatchingPrinterSettings(IReportPrinter report, List<PrinterSettingConfigurationElement> queryablePrinterSettings)
        {
            Logger.Debug(x => x.Message("Looking for printer configured for role: {0} and report: {1}", report.ReferenceData.UserRole, report.ReferenceData.ReportName));
            var matchingPrinterSettings = GetPrinterConfiguredForRoleAndReport(report, queryablePrinterSettings, report.ReferenceData.UserRole);

            if (!matchingPrinterSettings.Any())
                matchingPrinterSettings = GetPrinterConfiguredForDefaultRoleAndReport(report, queryablePrinterSettings);

            if (!matchingPrinterSettings.Any())
            {
                Logger.Debug(x => x.Message("Looking for the default printer configured for the specific role: {0}", report.ReferenceData.UserRole));
                matchingPrinterSettings = GetPrinterConfiguredForRole(queryablePrinterSettings, report.ReferenceData.UserRole);
            }

            // The specific-badge steps run only when a badge code is present.
            if (!matchingPrinterSettings.Any() && !string.IsNullOrEmpty(report.ReferenceData.BadgeCode))
            {
                Logger.Debug(x => x.Message("Looking for the printer configured for the Badge: {0} and report name: {1}", report.ReferenceData.BadgeCode, report.ReferenceData.ReportName));
                matchingPrinterSettings = GetPrinterConfiguredForBadgeAndReport(report, queryablePrinterSettings, report.ReferenceData.BadgeCode);
            }

            // Unlike the badge steps around it, the default-badge step runs even when the report
            // has no badge code.
            if (!matchingPrinterSettings.Any())
                matchingPrinterSettings = GetPrinterConfiguredForDefaultBadgeAndReport(report, queryablePrinterSettings);
            
            if (!matchingPrinterSettings.Any() && !string.IsNullOrEmpty(report.ReferenceData.BadgeCode))
            {
                Logger.Debug(x => x.Message("Looking for the default printer configured for badge: {0}", report.ReferenceData.BadgeCode));
                matchingPrinterSettings = GetPrinterConfiguredForBadge(queryablePrinterSettings, report.ReferenceData.BadgeCode);
            }

            // This is the last fallback, so a role-free default mapping catches any report the
            // earlier steps missed.
            if (!matchingPrinterSettings.Any())
                matchingPrinterSettings = GetPrinterConfiguredForDefaultRole(queryablePrinterSettings);
            return matchingPrinterSettings;
        }

        private static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForDefaultRole(List<PrinterSettingConfigurationElement> queryablePrinterSettings)
        {
            Logger.Debug("Looking for the default printer configured the default role");
            // The default role is looked up through the same "default" report name as a specific
            // role.
            return GetPrinterConfiguredForRole(queryablePrinterSettings, "$asmdefault$");
        }

        internal static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForRole(List<PrinterSettingConfigurationElement> queryablePrinterSettings, string roleName)
        {
            // SelectMany yields one pair per setting and mapping, so a setting with two matching
            // mappings appears twice in the result.
            return queryablePrinterSettings.SelectMany(printerSetting => printerSetting.Mappings.Cast<ReportToRoleMappingElement>(), (printerSetting, mappingElement) => new { printerSetting, mappingElement }).Where(e => e.mappingElement.ReportName.Equals(DefaultReport, StringComparison.InvariantCultureIgnoreCase) && e.mappingElement.Role.Equals(roleName, StringComparison.InvariantCultureIgnoreCase)).Select(e => e.printerSetting).ToList();
        }

        internal static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForBadge(List<PrinterSettingConfigurationElement> queryablePrinterSettings, string badge)
        {
            // This is the same as the role-only lookup, except that it compares the mapping's
            // Badge instead of its Role.
            return queryablePrinterSettings.SelectMany(printerSetting => printerSetting.Mappings.Cast<ReportToRoleMappingElement>(), (printerSetting, mappingElement) => new { printerSetting, mappingElement }).Where(e => e.mappingElement.ReportName.Equals(DefaultReport, StringComparison.InvariantCultureIgnoreCase) && e.mappingElement.Badge.Equals(badge, StringComparison.InvariantCultureIgnoreCase)).Select(e => e.printerSetting).ToList();
        }

        private static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForDefaultBadgeAndReport(IReportPrinter report, List<PrinterSettingConfigurationElement> queryablePrinterSettings)
        {
            Logger.Debug(x => x.Message("Looking for the default badge printer configured for report: {0}", report.ReferenceData.ReportName));
            // The default badge uses the same token as the default role, but it is compared
            // against the mapping's Badge field.
            return GetPrinterConfiguredForBadgeAndReport(report, queryablePrinterSettings, "$asmdefault$");
        }

        private static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForBadgeAndReport(IReportPrinter report, List<PrinterSettingConfigurationElement> queryablePrinterSettings, string badge)
        {
            // The report name is compared with the report's actual name, not with the "default"
            // marker.
            return queryablePrinterSettings.SelectMany(printerSetting => printerSetting.Mappings.Cast<ReportToRoleMappingElement>(), (printerSetting, mappingElement) => new { printerSetting, mappingElement }).Where(e => e.mappingElement.ReportName.Equals(report.ReferenceData.ReportName, StringComparison.InvariantCultureIgnoreCase) && e.mappingElement.Badge.Equals(badge, StringComparison.InvariantCultureIgnoreCase)).Select(e => e.printerSetting).ToList();
        }

        private static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForDefaultRoleAndReport(IReportPrinter report, List<PrinterSettingConfigurationElement> queryablePrinterSettings)
        {
            Logger.Debug(x => x.Message("Looking for printer configured for the default role and report: {0}", report.ReferenceData.ReportName));
            // This reuses the role-and-report lookup, with the default-role token in place of the
            // report's role.
            return GetPrinterConfiguredForRoleAndReport(report, queryablePrinterSettings, "$asmdefault$");
        }

        private static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForRoleAndReport(IReportPrinter report, List<PrinterSettingConfigurationElement> queryablePrinterSettings, string role)
        {
            // A mapping must match both the report name and the role. A mapping for the right
            // report under another role does not count.
            return queryablePrinterSettings.SelectMany(printerSetting => printerSetting.Mappings.Cast<ReportToRoleMappingElement>(), (printerSetting, mappingElement) => new { printerSetting, mappingElement }).Where(e => e.mappingElement.ReportName.Equals(report.ReferenceData.ReportName, StringComparison.InvariantCultureIgnoreCase) && e.mappingElement.Role.Equals(role, StringComparison.InvariantCultureIgnoreCase)).Select(e => e.printerSetting).ToList();
        }

        internal static List<PrinterSettingConfigurationElement> GetPrinterConfiguredForCyretixDefault(List<PrinterSettingConfigurationElement> queryablePrinterSettings)
        {
            Logger.Debug(x => x.Message("Looking for CYRETIX default printer"));
            // This selects by the setting's own Name rather than by its mappings, with the same
            // case-insensitive comparison.
            return queryablePrinterSettings.Where(printerSetting => "sequoiadefaultprinter".Equals(printerSetting.Name, StringComparison.InvariantCultureIgnoreCase)).ToList();
        }
    }
}
