using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Linking;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Linking
{
    public class DeclarationAgentInventoryLink : IDeclarationAgentInventoryLink
    {
        #region IDeclarationAgentInventoryLinkMembers
        
        /// <summary>
        /// Gets or sets the declaration identifier.
        /// </summary>
        /// <value>The declaration identifier.</value>
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the agent inventory identifier.
        /// </summary>
        /// <value>The agent inventory identifier.</value>
        public Guid AgentInventoryId { get; set; }

        #endregion

        #region ISequoiaEntity Members

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
