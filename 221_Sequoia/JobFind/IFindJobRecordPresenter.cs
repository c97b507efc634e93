/*
 * Defines the find-job presenter, which holds a query host split view typed to itself and an
 * Initialise step.
 */
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Job.JobFind
{
    public interface IFindJobRecordPresenter
    {
        IQueryHostSplitViewControl<IFindJobRecordPresenter> View { get; set; }

        void Initialise();
    }
}
