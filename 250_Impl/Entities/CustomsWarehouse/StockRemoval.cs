namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    /// <summary>
    /// Represents a removal from a Stock Record Item
    /// </summary>
    public class StockRemoval : IStockRemoval
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the StockRemovalReference.
        /// </summary>
        public string StockRemovalReference { get; set; }

        /// <summary>
        /// Gets or sets the StockItem.
        /// </summary>
        public IStockRecordItem StockItem
        {
            get
            {
                return Parent as IStockRecordItem;
            }

            set
            {
                Parent = value;
            }
        }

        /// <summary>
        /// Gets or sets the Customer.
        /// </summary>
        public IStockParty Customer { get; set; }

        /// <summary>
        /// Gets or sets the Destination.
        /// </summary>
        public ICountryLookup Destination { get; set; }

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        public IStockRemovalStateLookup State { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionDetail.
        /// </summary>
        public string ExceptionDetail { get; set; }

        /// <summary>
        /// Gets or sets the Quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the CpcCode.
        /// </summary>
        public string CpcCode { get; set; }

        /// <summary>
        /// Gets or sets the DateOfRemoval.
        /// </summary>
        public DateTime DateOfRemoval { get; set; }

        /// <summary>
        /// Gets or sets the CustomerRemovalReference.
        /// </summary>
        public string CustomerRemovalReference { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DutyPaid.
        /// </summary>
        public bool DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationIdentifier.
        /// </summary>
        public IEntityIdentifier DeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationItemIdentifier.
        /// </summary>
        public IEntityIdentifier DeclarationItemIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationItemNumber.
        /// </summary>
        public int? DeclarationItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the NetMass.
        /// </summary>
        public decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the GrossMass.
        /// </summary>
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the Epu.
        /// </summary>
        public string Epu { get; set; }

        /// <summary>
        /// Gets or sets the EntryNumber.
        /// </summary>
        public string EntryNumber { get; set; }

        /// <summary>
        /// Gets or sets the EntryDate.
        /// </summary>
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// Gets or sets the MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the FinalisationTime.
        /// </summary>
        public DateTime? FinalisationTime { get; set; }

        /// <summary>
        /// Gets or sets the WarehouseValueCurrency.
        /// </summary>
        public ICurrencyLookup WarehouseValueCurrency { get; set; }

        /// <summary>
        /// Gets or sets the WarehouseValue.
        /// </summary>
        public decimal? WarehouseValue { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the CdsDeclarationIdentifier.
        /// </summary>
        public IEntityIdentifier CdsDeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the CdsDeclarationItemIdentifier.
        /// </summary>
        public IEntityIdentifier CdsDeclarationItemIdentifier { get; set; }
    }
}
