/*
 * Supplies a string extension that returns "-" for null or empty input and otherwise returns the
 * input unchanged.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public static class CdsExportDeclarationReportExtensionMethods
    {
        public static string ReplaceBlankWithHyphen(this string value)
        {
            return string.IsNullOrEmpty(value) ? "-" : value;
        }
    }
}
