using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Linking;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Linking
{
    public class JobHeaderDeclarationLink : IJobHeaderDeclarationLink
    {
        #region IJobHeaderDeclarationLinkMembers

        /// <summary>
        /// Gets or sets the job header identifier.
        /// </summary>
        /// <value>The job header identifier.</value>
        public Guid JobHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the declaration identifier.
        /// </summary>
        /// <value>The declaration identifier.</value>
        public Guid DeclarationId { get; set; }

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
