/*
 * Presenter contract for the incomplete stock details main page, exposing its split view and an
 * initialisation step taking the target navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetailsMainPage
{
    public interface IIncompleteStockDetailsMainPagePresenter
    {
        ISplitViewControl<IIncompleteStockDetailsMainPagePresenter> View { get; }
        void Initialise(INavigationFolderNode targetNode);
    }
}
