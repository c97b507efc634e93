using System.Collections.Generic;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the stock based declaration item builder interface
    /// </summary>
    public interface IStockRemovalDeclarationItemBuilder
    {
        /// <summary>
        /// Populates the removal declaration item
        /// </summary>
        /// <param name="removalDetails">Removal declaration item</param>
        /// <param name="context">The context containing the session</param>
        void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context);
    }
}
