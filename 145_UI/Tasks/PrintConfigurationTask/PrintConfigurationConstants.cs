/*
 * Holds the string constants shared by the print configuration task: prefixes for roles, badges,
 * default and report-specific printers and their headers, and the "$default$" placeholder. Being
 * const, each value is compiled into every place that uses it.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public class PrintConfigurationConstants
    {
        public const string RolePrefix = "role";
        public const string DefaultPrinterHeaderPrefix = "defaultPrinterHeader";
        public const string SpecificReportPrinterHeaderPrefix = "specificReportPrinterHeader";
        public const string ReportSpecificEntryPrefix = "reportSpecificEntry";
        public const string DefaultPlaceHolder = "$default$";
        public const string BadgePrefix = "badge";
        public const string DefaultPrinterPrefix = "defaultPrinter";
        public const string ReportSpecificPrinterPrefix = "reportSpecificPrinter";
    }
}
