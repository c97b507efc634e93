using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the removal grouper
    /// </summary>
    public interface IRemovalGrouper
    {
        /// <summary>
        /// Groups removals based on the approved stock removals
        /// </summary>
        /// <param name="builderInformation">The builderinformation containing the previous document id</param>
        /// <returns>A grouped list of removals</returns>
        IList<IRemovalDeclarationItem> GroupRemovals(IDeclarationBuilderInformation builderInformation);
    }
}
