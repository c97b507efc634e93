/*
 * Contract for a presenter that shows one agent inventory record in the consignment viewer and
 * exposes commands for it: delete, inter-airport and transhipment removal, query, renomination
 * request, print, open job and open collection note selector.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentViewer
{
    public interface IConsignmentViewerPresenter
    {
        IConsignmentViewerView View { get; }

        /// <summary>
        /// cancel is passed by reference, so the presenter can change the host's flag.
        /// </summary>
        void HostClosing(ref bool cancel);

        /// <param name="inventoryRecord">This record should not be persisted.</param>
        void OpenEntity(AgentInventory inventoryRecord);

        void HostClosed();

        ICommand DeleteCommand { get; }

        ICommand InterAirportRemovalCommand { get; }

        ICommand TranshipmentRemovalCommand { get; }

        ICommand QueryCcsukCommand { get; }
        ICommand RequestRenominationCommand { get; }
        ICommand PrintCommand { get; }
        ICommand OpenJobCommand { get; }
        ICommand OpenCollectionNoteSelectorCommand { get; }
    }
}
