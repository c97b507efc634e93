namespace CYRETIX.Sequoia.Reporting.Reports.Ess
{
    /// <summary>
    /// A class of hard-coded constants used by the <see cref="EssLoiReportPrinter"/> class.
    /// </summary>
    internal class EssConstants
    {
        internal const string LinkUri = "\\declaration\\ess";
    }
}
