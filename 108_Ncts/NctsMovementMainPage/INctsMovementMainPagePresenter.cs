/*
 * Declares the Ncts movement main page presenter, which pairs a grid presenter of
 * NctsListViewObject rows with a summary presenter in a split view. It is initialised from a
 * navigation folder node. Its commands cover retry, double click, open, and creating or deleting a
 * movement, and of these only OpenCommand can be set.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
    public interface INctsMovementMainPagePresenter
    {
        ISplitViewControl<INctsMovementMainPagePresenter> View { get; }
        IGridPresenter<NctsListViewObject> ListPresenter { get; set; }
        INctsMovementMainSummaryPresenter SummaryPresenter { get; set; }
        ICommand RetryCommand { get; }
        ICommand DoubleClickCommand { get; }
        ICommand OpenCommand { get; set; }
        ICommand NewMovementCommand { get; }
        ICommand DeleteMovementCommand { get; }
        void Initialise(INavigationFolderNode navigationFolderNode);
    }
}
