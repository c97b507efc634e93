/*
 * Contract for the prearrival page presenter. It creates and sends a prearrival, adds and removes
 * house records, looks up the origin airport and the shed, deletes a saved record and checks a
 * master's check digit. It exposes its persistence controller and takes part in host closing
 * through HostClosing and HostClosed.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
    public interface IAgentPrearrivalPresenter
    {
        ICommand SendCommand { get; }
        ICommand AddHouseRecord { get; }
        ICommand RemoveHouseRecord { get; }
        IAgentPrearrivalView View { get; }
        IPersistenceController PersistenceController { get; }
        ICommand LookupOriginAirportCommand { get; }
        ICommand LookupShedCommand { get; }

        void CreatePrearrival();

        /// <param name="inventoryRecordToDelete">Must be a saved entity</param>
        void DeletePreArrival(AgentInventory inventoryRecordToDelete);

        /// <param name="cancel">Set to true to prevent the page for closing</param>
        void HostClosing(ref bool cancel);

        void HostClosed();

        bool ValidateMasterCheckDigit(string master);
    }
}
