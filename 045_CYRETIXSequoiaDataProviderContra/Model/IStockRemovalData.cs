using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport data about stock removals across from the system
    /// </summary>
    public interface IStockRemovalData
    {
        /// <summary>
        /// Identifier for the stock removal record
        /// </summary>
        Guid StockRemovalId { get; set; }

        /// <summary>
        /// The customer of the removal
        /// </summary>
        IStockPartyData Customer { get; set; }

        /// <summary>
        /// The system-generated stock reference number (used to identify stock in the physical warehouse)
        /// </summary>
        string StockReferenceNumber { get; set; }

        /// <summary>
        /// Identifier for the stock record that the removal is against
        /// </summary>
        Guid StockItemId { get; set; }

        /// <summary>
        /// The quantity being removed from stock
        /// </summary>
        decimal RemovalQuantity { get; set; }

        /// <summary>
        /// The gross mass (KG) value set at the time of removal. 
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        /// The net mass (KG) value set at the time of removal. 
        /// </summary>
        decimal? NetMass { get; set; }

        /// <summary>
        /// The CP code the customer gave at the time of removal
        /// </summary>
        string CustomsProcedureCode { get; set; }

        /// <summary>
        /// The date the stock was removed from the warehouse
        /// </summary>
        DateTime RemovalDate { get; set; }

        /// <summary>
        /// The destination country to which the goods are being sent
        /// </summary>
        Guid? DestinationCountryId { get; set; }

        /// <summary>
        /// The reference the customer provided the stock with at the time of removal.
        /// </summary>
        string CustomerRemovalReference { get; set; }

        /// <summary>
        /// Is the stock being removed being held with the duty liability being un-paid or
        /// is duty being paid at removal?
        /// </summary>
        bool DutyPaid { get; set; }

        /// <summary>
        /// Identifier for the guid of the declaration this removal was declared on 
        /// </summary>
        Guid? DeclarationId { get; set; }

        /// <summary>
        /// Description of an error which occurred previously trying to submit v1 out of warehouse declarations
        /// </summary>
        string ExceptionMessage { get; set; }

        /// <summary>
        /// Current state of the removal
        /// </summary>
        Guid RemovalState { get; set; }
        
        /// <summary>
        /// The time the removal was finalised and sent to the customer
        /// </summary>
        DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// Holds the value the stock item was sold at in its Valuation currency
        /// </summary>
        decimal Value { get; set; }

        /// <summary>
        /// The entry processing unit code for the removal
        /// </summary>
        string Epu { get; set; }

        /// <summary>
        /// A declaration number for legacy declarations, or the item number for new ones
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// A date for legacy declarations, or dummy date for new ones
        /// </summary>
        DateTime? EntryDate { get; set; }

        /// <summary>
        /// A movement reference number is used by the customer for processing, this is optional
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The ID of the currency the Sales value will be held in
        /// </summary>
        Guid? WarehouseValueCurrencyId { get; set; }

        /// <summary>
        /// The sale value of the removal in the warehouse value currency
        /// </summary>
        decimal? WarehouseValue { get; set; }

        /// <summary>
        /// This may have been populated if the removal was via an out of warehouse declaration
        /// </summary>
        Guid? DeclarationItemId { get; set; }

        /// <summary>
        /// This is the declaration item number if the removal was via an oow declaration
        /// </summary>
        int? DeclarationItemNumber { get; set; }
        
        /// <summary>
        /// The date the removal was created
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The user who created the record
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// The datetime the record was last modified
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// The user who last modified the record
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// This may have been populated if the removal was via a cds declaration
        /// </summary>
        Guid? CdsDeclarationId { get; set; }

        /// <summary>
        /// This may have been populated if the removal was via an oow declaration
        /// </summary>
        Guid? CdsDeclarationItemId { get; set; }
    }
}
