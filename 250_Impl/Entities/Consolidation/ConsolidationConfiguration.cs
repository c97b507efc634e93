using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Consolidation
{
    /// <summary>
    /// Concrete implementation of consolidation configuration data object
    /// </summary>
    public class ConsolidationConfiguration : IConsolidationConfiguration
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Return the parent entity
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// The Id of the finest hierarchy level in consolidation settings
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// The binary data of the manifest image
        /// </summary>
        public byte[] ManifestImage { get; set; }
    }
}
