using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
    /// <summary>
    /// Implements configuration of the shipment entity.
    /// </summary>
    public class ShipmentEnterpriseConfiguration : IShipmentEnterpriseConfiguration
    {
        /// <summary>
        /// Gets or sets the unique identifier for this entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the flag which represents the default job reference as the house (bill of lading) reference. This
        /// means that the house reference does not have to be manually entered by the operator. 
        /// </summary>
        public bool DefaultJobReferenceAsHouseReference { get; set; }

        /// <summary>
        /// Gets or sets the length to which any shipment references entered by operators should be padded.
        /// </summary>
        public int? LengthOfJobReference { get; set; }

        /// <summary>
        /// Gets or sets the character that should be used to fill in shipment references to the set length.
        /// </summary>
        public string PaddingCharacter { get; set; }
    }
}
