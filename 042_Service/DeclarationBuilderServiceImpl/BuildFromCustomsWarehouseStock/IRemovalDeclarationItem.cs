using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the grouped removal declaration item
    /// </summary>
    public interface IRemovalDeclarationItem
    {
        /// <summary>
        /// Gets or sets the grouped declaration item
        /// </summary>
        IGbDeclarationItem DeclarationItem { get; set; }

        /// <summary>
        /// Gets or sets the list of stock removals associated with this decalarion item
        /// </summary>
        IList<IStockRemoval> AssociatedRemovals { get; set; }
    }
}
