/*
 * Declares a modal presenter with an accept command. It returns the AgentInventory list to
 * associate, read through the given persistence controller, and has a host-closed hook.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    public interface IUnassignedAgentInventorySelectionPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; }
        IList<AgentInventory> GetInventoriesToAssociate(IPersistenceController persistenceController);
        void HostClosed();
    }
}
