/*
 * Contract for printing a report for one consignment taken from an inventory query response.
 */
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventoryReport
{
    public interface IQueryConsignmentReportPresenter
    {
        void PrintReport(ResponseConsignment responseConsignment);
    }
}
