/*
 * Presenter for the shipment main page, initialised from a navigation folder node, with delete,
 * open and new-job commands, of which open and new-job can also be set.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.ShipmentMainPage
{
    public interface IShipmentMainPagePresenter
    {
        ICommand DeleteShipmentCommand { get; }

        void Initialise(INavigationFolderNode navigationFolderNode);
        ICommand OpenCommand { get; set; }
        ICommand NewJobCommand { get; set; }
    }
}
