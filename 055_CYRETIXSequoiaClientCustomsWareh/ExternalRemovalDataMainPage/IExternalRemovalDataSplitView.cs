/*
 * Presenter contract for the external removal data main page, exposing its split view and an
 * initialisation step taking the target navigation folder node.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public interface IExternalRemovalDataMainPagePresenter
    {
        ISplitViewControl<IExternalRemovalDataMainPagePresenter> View { get; }

        void Initialise(INavigationFolderNode targetNode);        
    }
}
