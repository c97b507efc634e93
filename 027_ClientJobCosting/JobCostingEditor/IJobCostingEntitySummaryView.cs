/*
 * Summary view contract taking an untyped view object to bind, and its presenter.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingEntitySummaryView
    {
        void SetBinding(object viewObject);

        void SetPresenter(IJobCostingEntitySummaryPresenter presenter);
    }
}
