using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the stock removal declaration builder
    /// </summary>
    public interface IStockRemovalDeclarationBuilder
    {
        /// <summary>
        /// Builds the declaration based on the grouped declaration item and builderinformation
        /// </summary>
        /// <param name="declarationToBuild">The declaration to build</param>
        /// <param name="items">The items to build the declaration items from</param>
        /// <param name="context">The context containing the hibernate session</param>
        IList<string> BuildDeclaration(IGbDeclaration declarationToBuild, IList<IRemovalDeclarationItem> items, IDictionary<string, object> context);
    }
}
