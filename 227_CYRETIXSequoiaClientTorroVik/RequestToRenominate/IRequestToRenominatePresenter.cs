/*
 * Contract for the request-to-renominate page: Renominate loads a persisted agent inventory
 * record, agent lookup and send commands act on it, and HostClosing takes a ref cancel flag before
 * HostClosed.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate
{
    public interface IRequestToRenominatePresenter
    {
        void HostClosed();

        void HostClosing(ref bool cancel);

        ICommand LookupAgentCommand { get; }
        ICommand SendCommand { get; }


        IRequestToRenominateView View { get; }

        /// <param name="agentInventory">Should be persisted</param>
        void Renominate(AgentInventory agentInventory);
    }
}
