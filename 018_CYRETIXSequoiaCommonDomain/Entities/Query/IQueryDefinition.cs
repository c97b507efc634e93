using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Query
{
    /// <summary>
    /// Specifies the interface for a logical query definition.
    /// </summary>
    public interface IQueryDefinition : ISequoiaEntity,IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the name of the definition.
        /// </summary>
        /// <value>
        /// The name of the definition.
        /// </value>
        string DefinitionName { get; set; }

        /// <summary>
        /// Gets or sets the query repositories.
        /// </summary>
        /// <value>
        /// The query repositories.
        /// </value>
         IList<IQueryRepository> QueryRepositories { get; set; }
    }
}
