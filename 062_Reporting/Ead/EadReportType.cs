/*
 * Lists five Ead report kinds, numbered 0 to 4 in declared order.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Ead
{
    public enum EadReportType
    {
        EadReport,
        EadLoiReport,
        EadApReport,
        FIRSTITEM,
        ALLITEMS
    }
}
