using System;
using CYRETIX.Sequoia.Common.Annotation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    /// <summary>
    /// The IcsDocumentTypeCommonLookup
    /// </summary>
    [Serializable]
    [EntityName("IcsDocumentTypeCommonLookup")]
    public class IcsDocumentTypeCommonLookup : IIcsDocumentTypeCommonLookup
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the TransportDocument.
        /// </summary>
        public bool TransportDocument { get; set; }
    }
}
