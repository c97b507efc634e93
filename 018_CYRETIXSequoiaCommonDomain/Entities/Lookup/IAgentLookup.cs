namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An agent lookup interface
    /// </summary>
    public interface IAgentLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for an agent lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the agent name for an agent lookup instance
        /// </summary>
        string AgentName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Agent is active
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the Un Location Id
        /// </summary>
        Guid UnLocationId { get; set; }
    }
}
