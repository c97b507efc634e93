using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationPreviousDocument</c> implements a previous document for a goods item.
    /// </summary>
    public class GbDeclarationPreviousDocument : IGbDeclarationPreviousDocument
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
        /// Gets or sets the previous document type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public IPreviousDocumentTypeLookup Type { get; set; }

        /// <summary>
        /// Gets or sets the previous document class code.
        /// </summary>
        /// <value>
        /// The class.
        /// </value>
        public IPreviousDocumentClassLookup Class { get; set; }

        /// <summary>
        /// Gets or sets the previous document reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public string Reference { get; set; }
    }
}
