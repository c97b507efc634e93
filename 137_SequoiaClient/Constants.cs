/*
 * Defines the report file extension and a star string for internal use.
 */
namespace CYRETIX.Sequoia.Reporting.PrintService
{
    internal class Constants
    {
        internal const string ReportFileExtension = ".report";
        internal const string Star = "*";
    }
}
