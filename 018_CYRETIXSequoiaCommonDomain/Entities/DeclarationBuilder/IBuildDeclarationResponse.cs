using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder
{
    /// <summary>
    /// Response of the Build Declaration service
    /// </summary>
    public interface IBuildDeclarationResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the declaration that is built
        /// </summary>
        IGbDeclaration Declaration { get; set; }

        /// <summary>
        /// Get or Set the errors thrown in the build declaration process
        /// </summary>
        IList<string> BuildErrors { get; set; }

        /// <summary>
        /// Get or Set the associated entities in the build declaration process
        /// </summary>
        IList<IEntityIdentifier> AssociatedEntities { get; set; }

        /// <summary>
        /// Get or Set the meta data in the build declaration process
        /// </summary>
        IDictionary<string, string> MetaData { get; set; }
    }
}
