/*
 * Presenter contract for the consolidation main page. It pairs a split view with a grid presenter
 * of ConsolidationListViewObject rows and a summary presenter, and all three are settable so they
 * can be wired after construction. Initialise receives a navigation folder node.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationMainPage
{
    public interface IConsolidationMainPagePresenter
    {
        ISplitViewControl<IConsolidationMainPagePresenter> View { get; set; }
        IGridPresenter<ConsolidationListViewObject> ListPresenter { get; set; }
        IConsolidationMainSummaryPresenter SummaryPresenter { get; set; }

        ICommand RetryCommand { get; }
        ICommand DoubleClickCommand { get; }
        ICommand OpenCommand { get; set; }
        ICommand NewConsolidationCommand { get; }
        ICommand DeleteConsolidationCommand { get; }

        void Initialise(INavigationFolderNode navigationFolderNode);
    }
}
