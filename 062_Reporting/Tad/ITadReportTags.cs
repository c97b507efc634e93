/*
 * Lists four Tad report kinds; TadReport comes first, so it is the enum's default value.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Tad
{
    public enum TadReportType { TadReport, TadLoiReport, Consignment, Simplified }
}
