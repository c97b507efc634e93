/*
 * Contract that turns grouped removal data into declarations; its input type is the list that
 * IStockHeaderGrouper.GroupRemovals returns.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// One defaultBadgeId is passed for the whole list, so the same value serves every group.
    /// </summary>
    public interface IRemovalGroupToDeclaration
    {
       /// <summary>
       /// Create the declaration for the collection
       /// </summary>
       /// <param name="request"></param>
       void DeclareRemovals(IList<IStockRemovalDeclarationBuilderData> request, Guid defaultBadgeId);
    }
}
