using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationDocument</c> implements a supporting document provided.
    /// </summary>
    public class GbDeclarationDocument : IGbDeclarationDocument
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
        /// Gets or sets the supplemental document type code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public IDocumentCodeLookup Code { get; set; }

        /// <summary>
        /// Gets or sets the supplemental document status code.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public IDocumentStatusLookup Status { get; set; }

        /// <summary>
        /// Gets or sets the document part identifier
        /// </summary>
        /// <value>
        /// The part.
        /// </value>
        public string Part { get; set; }

        /// <summary>
        /// Gets or sets the number of items for which additional documents are being deposited (Doc type 730 only)
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Gets or sets the supplemental document reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the given reason for the document provided in its status
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public string Reason { get; set; }
    }
}
