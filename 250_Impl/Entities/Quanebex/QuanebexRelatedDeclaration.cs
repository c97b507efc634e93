/*
 * A minimal entity that holds one trader reference string plus its identity and parent.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// Represents the entity that we are trying to persist.
    /// </summary>
    public class QuanebexRelatedDeclaration : IQuanebexRelatedDeclaration
    {
        #region IQuanebexRelatedDeclaration Members

        public String TraderReference { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        /// <summary>
        /// Here Id sits in the IUniqueIdentifier region. The regions only group members and have no
        /// effect on behaviour.
        /// </summary>
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
