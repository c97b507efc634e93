using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
    /// <summary>
    /// Implements a shipment manifest job entity.
    /// </summary>
    public class ShipmentManifestJob : IShipmentManifestJob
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
        /// Gets or sets the job reference.
        /// </summary>
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the shipper's name.
        /// </summary>
        public string ShipperName { get; set; }

        /// <summary>
        /// Gets or sets the first line of the shipper's address.
        /// </summary>
        public string ShipperStreet1 { get; set; }

        /// <summary>
        /// Gets or sets the second line of the shipper's address.
        /// </summary>
        public string ShipperStreet2 { get; set; }

        /// <summary>
        /// Gets or sets the third line of the shipper's address.
        /// </summary>
        public string ShipperStreet3 { get; set; }

        /// <summary>
        /// Gets or sets the shipper's city.
        /// </summary>
        public string ShipperCity { get; set; }

        /// <summary>
        /// Gets or sets the shipper's state.
        /// </summary>
        public string ShipperState { get; set; }

        /// <summary>
        /// Gets or sets the shipper's postcode.
        /// </summary>
        public string ShipperPostCode { get; set; }

        /// <summary>
        /// Gets or sets the shipper's country code.
        /// </summary>
        public string ShipperCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the consignee's name.
        /// </summary>
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the first line of the consignee's address.
        /// </summary>
        public string ConsigneeStreet1 { get; set; }

        /// <summary>
        /// Gets or sets the second line of the consignee's address.
        /// </summary>
        public string ConsigneeStreet2 { get; set; }

        /// <summary>
        /// Gets or sets the third line of the consignee's address.
        /// </summary>
        public string ConsigneeStreet3 { get; set; }

        /// <summary>
        /// Gets or sets the consignee's city.
        /// </summary>
        public string ConsigneeCity { get; set; }

        /// <summary>
        /// Gets or sets the consignee's state.
        /// </summary>
        public string ConsigneeState { get; set; }

        /// <summary>
        /// Gets or sets the consignee's postcode.
        /// </summary>
        public string ConsigneePostCode { get; set; }

        /// <summary>
        /// Gets or sets the consignee's country code.
        /// </summary>
        public string ConsigneeCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the number of pieces.
        /// </summary>
        public string Pieces { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// Gets or sets the description of the job.
        /// </summary>
        public string JobDescription { get; set; }

		/// <summary>
		/// Gets or sets the air waybill shipper address.
		/// </summary>
		public string AirWaybillShipperAddress { get; set; }

		/// <summary>
		/// Gets or sets the air waybill consignee address.
		/// </summary>
		public string AirWaybillConsigneeAddress { get; set; }
    }
}
