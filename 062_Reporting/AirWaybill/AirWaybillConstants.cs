/*
 * Holds the internal link path constant used for air waybill reports.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.AirWaybill
{
    class AirWaybillConstants
    {
        internal const string LinkUri = "\\transportation\\airwaybill";
    }
}
