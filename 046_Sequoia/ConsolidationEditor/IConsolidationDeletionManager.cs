/*
 * Contract for removing a consolidation through a persistence controller the caller supplies,
 * returning a bool the caller can act on.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationDeletionManager
    {
        bool DeleteConsolidation(Consolidation consolidationToDelete, IPersistenceController persistenceController);
    }
}
