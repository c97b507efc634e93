namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// RemovalDeclarationData DataProvider contract class
    /// </summary>    
    public interface IRemovalDeclarationData
    {
		/// <summary>
        /// Gets or sets the RemovalId
        /// </summary>
        Guid RemovalId { get; set; }
        
		/// <summary>
        /// Gets or sets the DeclarationId
        /// </summary>
        Guid DeclarationId { get; set; }
        
		/// <summary>
        /// Gets or sets the TranshipmentValueCurrencyId
        /// </summary>
		Guid? TranshipmentValueCurrencyId { get; set; }
        
		/// <summary>
        /// Gets or sets the InterAirportDestinationShedId
        /// </summary>
		Guid? InterAirportDestinationShedId { get; set; }
        
		/// <summary>
        /// Gets or sets the OnwardCarrierId
        /// </summary>
		Guid? OnwardCarrierId { get; set; }
        
		/// <summary>
        /// Gets or sets the DestinationLocationId
        /// </summary>
		Guid? DestinationLocationId { get; set; }
        
		/// <summary>
        /// Gets or sets the TranshipmentShipmentPortId
        /// </summary>
		Guid? TranshipmentShipmentPortId { get; set; }
        
		/// <summary>
        /// Gets or sets the TranshipmentDestinationCountryId
        /// </summary>
		Guid? TranshipmentDestinationCountryId { get; set; }
        
		/// <summary>
        /// Gets or sets the OnwardAirWaybillPrefix
        /// </summary>
		string OnwardAirWaybillPrefix { get; set; }
        
		/// <summary>
        /// Gets or sets the OnwardAirWaybillMaster
        /// </summary>
		string OnwardAirWaybillMaster { get; set; }
        
		/// <summary>
        /// Gets or sets the AgentsReference
        /// </summary>
		string AgentsReference { get; set; }
        
		/// <summary>
        /// Gets or sets the LicenceRestriction
        /// </summary>
		bool? LicenceRestriction { get; set; }
        
		/// <summary>
        /// Gets or sets the TranshipmentShipmentPortCode
        /// </summary>
		string TranshipmentShipmentPortCode { get; set; }
        
		/// <summary>
        /// Gets or sets the TranshipmentValue
        /// </summary>
		decimal? TranshipmentValue { get; set; }
        
		/// <summary>
        /// Gets or sets the CustomsStatusText
        /// </summary>
		string CustomsStatusText { get; set; }
        
		/// <summary>
        /// Gets or sets the DateOfEntry
        /// </summary>
		DateTime? DateOfEntry { get; set; }
        
		/// <summary>
        /// Gets or sets the EntryNumber
        /// </summary>
		string EntryNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
		DateTime CreatedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
		Guid CreatedBy { get; set; }
        
		/// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
		DateTime? ModifiedOn { get; set; }
        
		/// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
		Guid? ModifiedBy { get; set; }
        
	}
}
