/*
 * Summary view contract fed a JobCostingInvoiceSummaryViewObject as its data source.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingChargeSummaryView
    {
        void SetDataSource(JobCostingInvoiceSummaryViewObject viewObject);
    }
}
