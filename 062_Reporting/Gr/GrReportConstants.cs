namespace CYRETIX.Sequoia.Reporting.Reports.Gr
{
    /// <summary>
    /// A class of hard-coded constants used by the <see cref="GrReport"/> class.
    /// </summary>
    internal class GrReportConstants
    {
        internal const string LinkUri = "\\agentInventory\\grReport";
    }
}
