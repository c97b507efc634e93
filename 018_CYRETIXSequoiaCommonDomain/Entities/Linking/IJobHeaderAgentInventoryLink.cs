namespace CYRETIX.Sequoia.Common.Domain.Entities.Linking
{
    using System;

    /// <summary>
    /// Interface for JobHeaderAgentInventoryLink
    /// </summary>
    public interface IJobHeaderAgentInventoryLink : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets JobHeaderId
        /// </summary>
        Guid JobHeaderId { get; set; }

        /// <summary>
        /// Gets or sets agentInventoryId
        /// </summary>
        Guid AgentInventoryId { get; set; }
    }
}
