using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using Microsoft.Practices.Composite.Modularity;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IQueryRepository
    {
        /// <summary>
        /// Gets a query definition from its query definition identifier
        /// </summary>
        /// <param name="queryDefinitionIdentifier">The query definition identifier.</param>
        /// <returns>The query definition</returns>
        IQueryDefinition GetQueryDefinition(string queryDefinitionIdentifier);
    }
}
