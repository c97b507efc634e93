using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Linking;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Linking
{
    public class JobHeaderAgentInventoryLink : IJobHeaderAgentInventoryLink
    {
        #region IJobHeaderAgentInventoryLinkMembers

        /// <summary>
        /// Gets or sets the job header identifier.
        /// </summary>
        /// <value>The job header identifier.</value>
        public Guid JobHeaderId { get; set; }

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
