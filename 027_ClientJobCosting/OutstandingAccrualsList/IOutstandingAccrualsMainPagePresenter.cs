/*
 * Presenter contract for the outstanding accruals page: a split view typed to this presenter,
 * initialised from a navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public interface IOutstandingAccrualsMainPagePresenter
    {
        ISplitViewControl<IOutstandingAccrualsMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode targetNode);
    }
}
