namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockRemovalData : IStockRemovalData
    {
        /// <summary>
        ///     Gets or sets the stock removal id.
        /// </summary>
        public Guid StockRemovalId { get; set; }

        /// <summary>
        ///     Gets or sets the stock reference number.
        /// </summary>
        public string StockReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the stock item id.
        /// </summary>
        public Guid StockItemId { get; set; }

        /// <summary>
        ///     Gets or sets the removal quantity.
        /// </summary>
        public decimal RemovalQuantity { get; set; }

        /// <summary>
        ///     Gets or sets the customer.
        /// </summary>
        public IStockPartyData Customer { get; set; }

        /// <summary>
        ///     Gets or sets the cpc.
        /// </summary>
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        ///     Gets or sets the removal date.
        /// </summary>
        public DateTime RemovalDate { get; set; }

        /// <summary>
        ///     Gets or sets the destination country id.
        /// </summary>
        public Guid? DestinationCountryId { get; set; }

        /// <summary>
        ///     Gets or sets the customer removal reference.
        /// </summary>
        public string CustomerRemovalReference { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether duty paid.
        /// </summary>
        public bool DutyPaid { get; set; }

        /// <summary>
        ///     Gets or sets the declaration id.
        /// </summary>
        public Guid? DeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the exception message.
        /// </summary>
        public string ExceptionMessage { get; set; }

        /// <summary>
        ///     Gets or sets the removal state.
        /// </summary>
        public Guid RemovalState { get; set; }

        /// <summary>
        ///     Gets or sets the date and time removal was finalized.
        /// </summary>
        public DateTime? TimeFinalised { get; set; }

        /// <summary>
        ///     Gets or sets the removal net mass.
        /// </summary>
        public decimal? NetMass { get; set; }

        /// <summary>
        ///     Gets or sets the removal gross mass.
        /// </summary>
        public decimal? GrossMass { get; set; }

        /// <summary>
        ///     Gets or sets the removal value.
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        ///     Gets or sets the Epu.
        /// </summary>
        public string Epu { get; set; }

        /// <summary>
        ///     Gets or sets the removal Cds entry number.
        /// </summary>
        public string EntryNumber { get; set; }

        /// <summary>
        ///     Gets or sets the removal Cds entry date.
        /// </summary>
        public DateTime? EntryDate { get; set; }

        /// <summary>
        ///     Gets or sets the removal movement reference number.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the removal warehouse value currency id.
        /// </summary>
        public Guid? WarehouseValueCurrencyId { get; set; }

        /// <summary>
        ///     Gets or sets the removal warehouse value.
        /// </summary>
        public decimal? WarehouseValue { get; set; }

        /// <summary>
        ///     Gets or sets the stock item cds declaration item id the
        ///     removal is assigned to.
        /// </summary>
        public Guid? DeclarationItemId { get; set; }

        /// <summary>
        ///     Gets or sets the stock item cds declaration item number the
        ///     removal is assigned to.
        /// </summary>
        public int? DeclarationItemNumber { get; set; }

        /// <summary>
        ///     Gets or sets the created on.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the modified on.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     Gets or sets the modified by.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        ///     Gets or sets the cds declaration id.
        /// </summary>
        public Guid? CdsDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the cds declaration item id.
        /// </summary>
        public Guid? CdsDeclarationItemId { get; set; }
    }
}
