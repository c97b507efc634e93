/*
 * Driver editor presenter contract: the new, save, delete and add-image commands can be
 * reassigned, the vehicle and transport company lookups are read-only, and the host forwards its
 * closing and closed events.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    public interface IDriverEditorPresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; set; }
        ICommand SaveCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        ICommand AddImageCommand { get; set; }
        ICommand LookupVehicleCommand { get; }
        ICommand LookupTransportCompanyCommand { get; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
