namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// JobReportData DataProvider contract class
    /// </summary>    
    public interface IJobReportData
    {
		/// <summary>
        /// Gets or sets the JobHeaderId
        /// </summary>
        Guid JobHeaderId { get; set; }
        
		/// <summary>
        /// Gets or sets the JobReference
        /// </summary>
		string JobReference { get; set; }
        
		/// <summary>
        /// Gets or sets the JobType
        /// </summary>
		string JobType { get; set; }
        
		/// <summary>
        /// Gets or sets the Customer
        /// </summary>
		string Customer { get; set; }
        
		/// <summary>
        /// Gets or sets the Consignor
        /// </summary>
		string Consignor { get; set; }
        
		/// <summary>
        /// Gets or sets the Consignee
        /// </summary>
		string Consignee { get; set; }
        
		/// <summary>
        /// Gets or sets the Origin
        /// </summary>
		string Origin { get; set; }
        
		/// <summary>
        /// Gets or sets the Destination
        /// </summary>
		string Destination { get; set; }
        
		/// <summary>
        /// Gets or sets the Description
        /// </summary>
		string Description { get; set; }
        
		/// <summary>
        /// Gets or sets the Pieces
        /// </summary>
		int? Pieces { get; set; }
        
		/// <summary>
        /// Gets or sets the GrossWeight
        /// </summary>
		decimal? GrossWeight { get; set; }
        
		/// <summary>
        /// Gets or sets the ChargeableWeight
        /// </summary>
		decimal? ChargeableWeight { get; set; }
        
		/// <summary>
        /// Gets or sets the ExternalJobReferences
        /// </summary>
		string ExternalJobReferences { get; set; }
        
		/// <summary>
        /// Gets or sets the Master
        /// </summary>
		string Master { get; set; }
        
		/// <summary>
        /// Gets or sets the House
        /// </summary>
		string House { get; set; }
        
		/// <summary>
        /// Gets or sets the Split
        /// </summary>
		string Split { get; set; }
        
		/// <summary>
        /// Gets or sets the Carrier
        /// </summary>
		string Carrier { get; set; }
        
		/// <summary>
        /// Gets or sets the FlightVessel
        /// </summary>
		string FlightVessel { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentDate
        /// </summary>
		DateTime? ShipmentDate { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentConsignor
        /// </summary>
		string ShipmentConsignor { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentConsignee
        /// </summary>
		string ShipmentConsignee { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentOrigin
        /// </summary>
		string ShipmentOrigin { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentDestination
        /// </summary>
		string ShipmentDestination { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipmentContainers
        /// </summary>
		string ShipmentContainers { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationType
        /// </summary>
		string DeclarationType { get; set; }
        
		/// <summary>
        /// Gets or sets the EntryNumber
        /// </summary>
		string EntryNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the MovementReferenceNumber
        /// </summary>
		string MovementReferenceNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the EntryAcceptanceDateTime
        /// </summary>
		DateTime? EntryAcceptanceDateTime { get; set; }
        
		/// <summary>
        /// Gets or sets the Status
        /// </summary>
		string Status { get; set; }
        
		/// <summary>
        /// Gets or sets the TraderReference
        /// </summary>
		string TraderReference { get; set; }
        
		/// <summary>
        /// Gets or sets the Representation
        /// </summary>
		string Representation { get; set; }
        
		/// <summary>
        /// Gets or sets the Badge
        /// </summary>
		string Badge { get; set; }
        
		/// <summary>
        /// Gets or sets the MasterUcr
        /// </summary>
		string MasterUcr { get; set; }
        
		/// <summary>
        /// Gets or sets the Route
        /// </summary>
		string Route { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationUcr
        /// </summary>
		string DeclarationUcr { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationUcrPart
        /// </summary>
		string DeclarationUcrPart { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationConsignor
        /// </summary>
		string DeclarationConsignor { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationConsignee
        /// </summary>
		string DeclarationConsignee { get; set; }
        
		/// <summary>
        /// Gets or sets the TransportMode
        /// </summary>
		string TransportMode { get; set; }
        
		/// <summary>
        /// Gets or sets the InvoiceCurrency
        /// </summary>
		string InvoiceCurrency { get; set; }
        
	}
}
