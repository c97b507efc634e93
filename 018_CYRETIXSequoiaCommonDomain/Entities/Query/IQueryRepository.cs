using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Query
{
    /// <summary>
    /// Specifies the interface for a query repository.
    /// </summary>
    public interface IQueryRepository : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the query operator names.
        /// </summary>
        /// <value>
        /// The query operator names.
        /// </value>
        IList<string> QueryOperatorNames { get; set; }
    }
}
