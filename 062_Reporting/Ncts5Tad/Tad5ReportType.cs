/*
 * Two Tad report kinds; TadReport is 0 and so the default.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5Tad
{
    public enum Tad5ReportType
    {
        TadReport,
        TadLoiReport
    }
}
