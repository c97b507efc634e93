namespace CYRETIX.Sequoia.Common.Domain.Entities.Linking
{
    using System;

    /// <summary>
    /// Interface for JobHeaderDeclarationLink
    /// </summary>
    public interface IJobHeaderDeclarationLink : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets JobHeaderId
        /// </summary>
        Guid JobHeaderId { get; set; }

        /// <summary>
        /// Gets or sets declarationId
        /// </summary>
        Guid DeclarationId { get; set; }
    }
}
