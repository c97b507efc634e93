using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Commands.Common.Attributes;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Consolidation
{
    /// <summary>
    /// Concrete implementation of consolidation data object
    /// </summary>
    public class Consolidation : IConsolidation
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
        /// Consolidation type
        /// </summary>
        public IConsolidationTypeLookup ConsolidationType { get; set; }

        /// <summary>
        /// Consolidation category
        /// </summary>
        public IConsolidationCategoryLookup ConsolidationCategory { get; set; }

        /// <summary>
        /// Consolidation State
        /// </summary>
        public IConsolidationStateLookup ConsolidationState { get; set; }

        /// <summary>
        /// Air carrier
        /// </summary>
        public IAirCarrierLookup AirCarrier { get; set; }

        /// <summary>
        /// Ocean carrier
        /// </summary>
        public IOceanCarrierLookup OceanCarrier { get; set; }

        /// <summary>
        /// Origin airport
        /// </summary>
        public IUnLocationLookup OriginUnLocation { get; set; }

        /// <summary>
        /// Destination airport
        /// </summary>
        public IUnLocationLookup DestinationUnLocation { get; set; }

        /// <summary>
        /// Consignor account
        /// </summary>
        public IAccount ConsignorAccount { get; set; }

        /// <summary>
        /// Consignee account
        /// </summary>
        public IAccount ConsigneeAccount { get; set; }

        /// <summary>
        /// Internal Warehouse UN Location
        /// </summary>
        public IUnLocationLookup DeliveryDestinationUnLocation { get; set; }

        /// <summary>
        /// Delivery destination location country
        /// </summary>
        public ICountryLookup DeliveryTransportCountry { get; set; } 

        /// <summary>
        /// Delivery destination location transport mode (MIRG only)
        /// </summary>
        public ITransportModeLookup DeliveryTransportMode { get; set; }

        /// <summary>
        /// Delivery destination location shed linked to the UnLocation
        /// </summary>
        public IShedLookup DeliveryDestinationShed { get; set; }

        /// <summary>
        /// Internal reference of the consolidation
        /// </summary>
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// Client external Reference
        /// </summary>
        public string InternalReference { get; set; }

        /// <summary>
        /// Master document number
        /// </summary>
        [NotNullable]
        public string MasterDocument { get; set; }

        /// <summary>
        /// House document number
        /// </summary>
        public string HouseDocument { get; set; }

        /// <summary>
        /// Transport identity (Flight number, Road transport document number, Train number, Barge identity)
        /// </summary>
        public string TransportIdentity { get; set; }

        /// <summary>
        /// Departure Date The date the transport departs from origin airport
        /// </summary>
        public DateTime? DepartureDate { get; set; }

        /// <summary>
        /// The maximum allowed gross weight for the transport
        /// </summary>
        public decimal? MaximumGrossWeight { get; set; }
        
        /// <summary>
        /// Vessel (also known as "SHIP")
        /// </summary>
        public string Vessel { get; set; }

        /// <summary>
        /// The date and time at which the master UCR was closed.
        /// </summary>
        public DateTime? CloseOutDateTime { get; set; }

        /// <summary>
        /// The master UCR of the consolidation
        /// </summary>
        public string MasterUcr { get; set; }

        /// <summary>
        /// The date and time of the state change
        /// </summary>
        public DateTime ConsolidationStateDateTime { get; set; }

        /// <summary>
        /// Notes that are added when failed message are sent to the customer
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// The date and time at which the master UCR close message was generated
        /// </summary>
        public DateTime? MasterUcrCloseDateTime { get; set; }

        /// <summary>
        /// Delivery Destination Date
        /// </summary>
        public DateTime? DeliveryDestinationDate { get; set; }

        /// <summary>
        /// Delivery Destination Transport ID
        /// </summary>
        public String DeliveryTransportIdentity { get; set; }

		/// <summary>
		/// Did the Close Mucr setting get sent to the customs authority
		/// </summary>
    	public bool HasCloseMucrBeenSent { get; set; }

		/// <summary>
		/// Can a close Mucr message be sent
		/// </summary>
    	public bool CanCloseMucrBeSent { get; set; }

		/// <summary>
		/// Gross weight of roundup declarated shipment for the consolidation.
		/// </summary>
		public decimal? TotalShipmentGrossWeight { get; set; }

		/// <summary>
		/// Total number of packages for declarated shipments of the consolidation.
		/// </summary>
		public int? TotalShipmentPackages { get; set; }

        /// <summary>
        /// IsDeleted flag
        /// </summary>
        public bool IsDeleted { get; set; } 

		/// <summary>
        /// The date that the entity containner was created
        /// </summary>
		public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The auth container guid
        /// </summary>
		public Guid CreatedBy { get; set; }

        /// <summary>
        /// The date and time that the entity container was modified.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// The user account that modified the entity container.
        /// </summary>
		public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Trailer Number
        /// </summary>
        public string TrailerNumber { get; set; }

        /// <summary>
        /// Latest Message Log Id
        /// </summary>
        public Guid? LatestMessageLogId { get; set; }
    }
}
