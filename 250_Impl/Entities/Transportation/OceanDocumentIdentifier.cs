/*
 * Lightweight reference to an ocean document, carrying only its Id, its Parent and its
 * OceanDocumentType, with no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents an Ocean Document ID.
    /// </summary>
    public class OceanDocumentIdentifier : IOceanDocumentIdentifier
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// When unset, this holds the enum's zero value.
        /// </summary>
        public OceanDocumentType DocumentType { get; set; }
    }
}
