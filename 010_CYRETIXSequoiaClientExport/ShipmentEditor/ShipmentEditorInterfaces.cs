using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Interface.Shipment;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

// Written for the build: the contracts of the export shipment editor's air view, of the unassigned job search dialog and of
// the job's shipment task, with the members their presenters and views call on each other.
namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    public interface IShipmentDetailAirExportView : IShipmentDetailView
    {
        void EnableContextMenu(bool enable);
        void EnableSendFhlContextMenu(bool isVisible);
        void ToggleBarcodeOption(bool isVisible);
    }

    public interface IUnassignedJobSearchView : INotifyWindowClosed
    {
        void SetSplitViewControl(Control splitViewControl);
        void SetPresenter(IUnassignedJobSearchPresenter presenter);
    }
}

namespace CYRETIX.Sequoia.Client.Export.MaintainShipmentTask
{
    public interface IShipmentTaskPresenter : IJobTaskPresenter
    {
        string TaskName { get; }
        ICommand NewShipmentCommand { get; }
        ICommand AddToExistingShipmentCommand { get; }
        ICommand OpenShipmentCommand { get; }

        void RemoveShipment();
    }
}
