namespace CYRETIX.Sequoia.Common.Domain.Entities.Linking
{
    using System;

    /// <summary>
    /// Interface for DeclarationAgentInventoryLink
    /// </summary>
    public interface IDeclarationAgentInventoryLink : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets declarationId
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets agentInventoryId
        /// </summary>
        Guid AgentInventoryId { get; set; }
    }
}
