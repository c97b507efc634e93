/*
 * Contract for deleting the removal named by an entity identifier, on behalf of the user given by
 * userId.
 */
using System;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;

    public interface IRemovalDeletionLogic
    {
        void DeleteRemoval(IEntityIdentifier recordToDelete, Guid userId);
    }
}
