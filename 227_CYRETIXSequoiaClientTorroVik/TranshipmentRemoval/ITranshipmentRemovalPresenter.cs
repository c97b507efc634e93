/*
 * Presenter contract for a transhipment removal form: Remove takes an AgentInventory, lookup
 * commands cover onward carrier, destination airport and country, shipment port and currency, and
 * send and print commands complete it.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    public interface ITranshipmentRemovalPresenter
    {
        ITranshipmentRemovalView View { get; }
        ICommand LookupOnwardCarrierCommand { get; set; }
        ICommand LookupDestinationAirportCommand { get; set; }
        ICommand LookupDestinationCountryCommand { get; set; }
        ICommand LookupShipmentPortCommand { get; set; }
        ICommand LookupCurrencyCommand { get; set; }
        ICommand SendCommand { get; set; }

        ICommand PrintC1ReportCommand { get; }

        void Remove(AgentInventory agentInventory);

        void HostClosing(ref bool cancel);
        void HostClosed();

        /// <summary>
        /// Takes a port code and returns a bool verdict on it.
        /// </summary>
        bool OnPortOfShipmentValidated(string portCode);

    }
}
