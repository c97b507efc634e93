using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval
{
    public interface IInterAirportRemovalPresenter
    {
        /// <summary>
        /// Gets the IInterAirportRemovalView for this presenter
        /// </summary>
        IInterAirportRemovalView View { get; }

        /// <summary>
        /// Gets the Command for sending the Inter Airport Removal message
        /// </summary>
        ICommand SendCommand { get; }
        ICommand LookupAirportCommand { get; }

        ICommand LookupShedCommand { get; }

        ICommand LookupAirCarrierCommand { get; }

        ICommand PrintC1ReportCommand { get; }

        void HostClosing(ref bool cancel);

        void HostClosed();

        void Remove(AgentInventory recordToRemove);
    }
}
