/*
 * Presenter contract for the declarations-awaiting-acceptance main page, exposing its split view
 * and an initialisation step that takes the target navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
    public interface IDeclarationsAwaitingAcceptanceMainPagePresenter
    {
        ISplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode targetNode);    
    }
}
