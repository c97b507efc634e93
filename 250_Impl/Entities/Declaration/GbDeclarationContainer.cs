using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationContainer</c> implements the container number, quoted in full on all accompanying shipping company documents.  
    /// Multiple entries are repeated in the order in which containers are loaded in the vehicle or vessel (Road or Sea movements only).
    /// </summary>
    public class GbDeclarationContainer : IGbDeclarationContainer
    {

        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the container number.
        /// </summary>
        /// <value>
        /// The number.
        /// </value>
        public string Number { get; set; }
    }
}
