namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// OceanDocumentData DataProvider contract class
    /// </summary>    
    public interface IOceanDocumentData
    {
		/// <summary>
        /// Gets or sets the OceanDocumentId
        /// </summary>
        Guid OceanDocumentId { get; set; }
        
		/// <summary>
        /// Gets or sets the HouseBillOfLadingNumber
        /// </summary>
		string HouseBillOfLadingNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the MasterBillOfLadingNumber
        /// </summary>
		string MasterBillOfLadingNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the ShipperNameAndAddress
        /// </summary>
		string ShipperNameAndAddress { get; set; }
        
		/// <summary>
        /// Gets or sets the ConsigneeNameAndAddress
        /// </summary>
		string ConsigneeNameAndAddress { get; set; }
        
		/// <summary>
        /// Gets or sets the NotifyPartyNameAndAddress
        /// </summary>
		string NotifyPartyNameAndAddress { get; set; }
        
		/// <summary>
        /// Gets or sets the CustomsReference
        /// </summary>
		string CustomsReference { get; set; }
        
		/// <summary>
        /// Gets or sets the ShippersReference
        /// </summary>
		string ShippersReference { get; set; }
        
		/// <summary>
        /// Gets or sets the ForwardersReference
        /// </summary>
		string ForwardersReference { get; set; }
        
		/// <summary>
        /// Gets or sets the PlaceOfReceipt
        /// </summary>
		string PlaceOfReceipt { get; set; }
        
		/// <summary>
        /// Gets or sets the OceanVessel
        /// </summary>
		string OceanVessel { get; set; }
        
		/// <summary>
        /// Gets or sets the PortOfLoading
        /// </summary>
		string PortOfLoading { get; set; }
        
		/// <summary>
        /// Gets or sets the PortOfDischarge
        /// </summary>
		string PortOfDischarge { get; set; }
        
		/// <summary>
        /// Gets or sets the PlaceOfDelivery
        /// </summary>
		string PlaceOfDelivery { get; set; }
        
		/// <summary>
        /// Gets or sets the ShippingInformation
        /// </summary>
		string ShippingInformation { get; set; }
        
		/// <summary>
        /// Gets or sets the FreightAmount
        /// </summary>
		decimal? FreightAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the FreightPayableAt
        /// </summary>
		string FreightPayableAt { get; set; }
        
		/// <summary>
        /// Gets or sets the PlaceOfIssue
        /// </summary>
		string PlaceOfIssue { get; set; }
        
		/// <summary>
        /// Gets or sets the NumberOfOriginalBillsOfLading
        /// </summary>
		int? NumberOfOriginalBillsOfLading { get; set; }
        
		/// <summary>
        /// Gets or sets the DateOfIssue
        /// </summary>
		DateTime? DateOfIssue { get; set; }
        
		/// <summary>
        /// Gets or sets the DeliveryInstructions
        /// </summary>
		string DeliveryInstructions { get; set; }
        
		/// <summary>
        /// Gets or sets the ForwardersNameAndAddress
        /// </summary>
		string ForwardersNameAndAddress { get; set; }
        
		/// <summary>
        /// Gets or sets the TransportDetails
        /// </summary>
		string TransportDetails { get; set; }
        
		/// <summary>
        /// Gets or sets the InternationalCarrier
        /// </summary>
		string InternationalCarrier { get; set; }
        
		/// <summary>
        /// Gets or sets the ContainerSizeAndType
        /// </summary>
		string ContainerSizeAndType { get; set; }
        
		/// <summary>
        /// Gets or sets the TotalGrossWeightOfGoods
        /// </summary>
		decimal? TotalGrossWeightOfGoods { get; set; }
        
		/// <summary>
        /// Gets or sets the TotalCubeOfGoods
        /// </summary>
		decimal? TotalCubeOfGoods { get; set; }
        
		/// <summary>
        /// Gets or sets the TareKilos
        /// </summary>
		decimal? TareKilos { get; set; }
        
		/// <summary>
        /// Gets or sets the TotalGrossWeightIncludingTare
        /// </summary>
		decimal? TotalGrossWeightIncludingTare { get; set; }
        
		/// <summary>
        /// Gets or sets the BookingNumber
        /// </summary>
		string BookingNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the ContainerOrVehicleRegistrationNumber
        /// </summary>
		string ContainerOrVehicleRegistrationNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the SealNumbers
        /// </summary>
		string SealNumbers { get; set; }
        
		/// <summary>
        /// Gets or sets the HauliersName
        /// </summary>
		string HauliersName { get; set; }
        
		/// <summary>
        /// Gets or sets the VehicleRegistrationNumber
        /// </summary>
		string VehicleRegistrationNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the DocumentType
        /// </summary>
		int DocumentType { get; set; }
        
		/// <summary>
        /// Gets or sets the CargoInsurance
        /// </summary>
		int CargoInsurance { get; set; }
        
		/// <summary>
        /// Gets or sets the IsExpressBillOfLading
        /// </summary>
		bool IsExpressBillOfLading { get; set; }
        
	}
}
