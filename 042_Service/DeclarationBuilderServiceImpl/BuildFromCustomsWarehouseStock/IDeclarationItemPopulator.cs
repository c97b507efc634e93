using System.Collections.Generic;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the declaration item populator
    /// </summary>
    public interface IDeclarationItemPopulator
    {
        /// <summary>
        /// Populates the declaration items based on the "grouped" stock removal
        /// </summary>
        /// <param name="removalDetails">The grouped items based on the stock removal</param>
        /// <param name="context">The context containing hibernate sessions</param>
        void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context);
    }
}
