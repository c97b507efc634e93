/*
 * Presenter contract that takes a charge line view object to show in its summary view.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingChargeSummaryPresenter
    {
        IJobCostingChargeSummaryView View { get; }

        void SetBindingSource(JobCostingChargeLineViewObject chargeLineViewObject);
    }
}
