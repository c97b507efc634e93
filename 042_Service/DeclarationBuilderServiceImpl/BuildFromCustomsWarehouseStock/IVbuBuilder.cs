using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    /// <summary>
    /// Defines the vbu builder
    /// </summary>
    public interface IVbuBuilder
    {
        /// <summary>
        /// Builds and adds the Value Bearing Unit statements to the declaration
        /// </summary>
        /// <param name="declaration">The decalration to add the statements to</param>
        /// <param name="items">The declaration items to build the vbu statements from</param>
        /// <param name="context">The context containing the hibernate session</param>
        void Build(IGbDeclaration declaration, IList<IRemovalDeclarationItem> items, IDictionary<string, object> context);
    }
}
