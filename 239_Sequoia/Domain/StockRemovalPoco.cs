/*
 * Maps one row of the StockRemovalView view for reads. It covers the removal's item, customer,
 * state, quantities, declaration links and audit fields. StockRemovalUpdatePoco maps the
 * underlying StockRemoval table with mostly the same columns, but it has no customer,
 * declaration-item or Cds columns.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[StockRemovalView]")]
    [PrimaryKey("StockRemovalID", autoIncrement = false)]
    public class StockRemovalPoco
    {
        [Column("StockRemovalID")]
        public Guid StockRemovalId { get; set; }

        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        /// <summary>
        /// This Guid is the customer column that StockRemovalUpdatePoco does not persist.
        /// </summary>
        [Column("RemovalCustomerID")]
        public Guid RemovalCustomerId { get; set; }

        [Column("DestinationCountryID")]
        public Guid? DestinationCountryId { get; set; }

        [Column("DeclarationID")]
        public Guid? DeclarationId { get; set; }

        /// <summary>
        /// Holds one of the values listed as strings in RemovalState.
        /// </summary>
        [Column("RemovalStateID")]
        public Guid RemovalStateId { get; set; }

        [Column("StockRemovalReference")]
        public string StockRemovalReference { get; set; }

        [Column("RemovalQuantity")]
        public decimal RemovalQuantity { get; set; }

        [Column("RemovalCpcCode")]
        public string RemovalCpcCode { get; set; }

        /// <summary>
        /// RemovalDate is non-nullable here but nullable in ListStockRemovalsPoco.
        /// </summary>
        [Column("RemovalDate")]
        public DateTime RemovalDate { get; set; }

        [Column("CustomerRemovalReference")]
        public string CustomerRemovalReference { get; set; }

        [Column("ExceptionMessage")]
        public string ExceptionMessage { get; set; }

        [Column("DutyPaid")]
        public bool DutyPaid { get; set; }

        [Column("TimeFinalised")]
        public DateTime? TimeFinalised { get; set; }

        /// <summary>
        /// NetMass and GrossMass may be null, but Value must always hold a number.
        /// </summary>
        [Column("NetMass")]
        public decimal? NetMass { get; set; }

        [Column("GrossMass")]
        public decimal? GrossMass { get; set; }

        [Column("Value")] 
        public decimal Value { get; set; }

        [Column("Epu")]
        public string Epu { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("EntryDate")]
        public DateTime? EntryDate { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// WarehouseValue and its currency are both nullable. They are read together, and
        /// StockRemovalToProcessPoco exposes the same currency column as SaleInWarehouseCurrencyId.
        /// </summary>
        [Column("WarehouseValueCurrencyID")]
        public Guid? WarehouseValueCurrencyId { get; set; }

        [Column("WarehouseValue")]
        public decimal? WarehouseValue { get; set; }

        /// <summary>
        /// DeclarationItemId and DeclarationItemNumber identify the item inside DeclarationId's
        /// declaration. Both are null when no declaration item is set.
        /// </summary>
        [Column("DeclarationItemID")]
        public Guid? DeclarationItemId { get; set; }

        [Column("DeclarationItemNumber")]
        public int? DeclarationItemNumber { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// RowVersion is an int counter carried with the row. It is not a SQL timestamp.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }

        /// <summary>
        /// The Cds declaration and item IDs sit alongside DeclarationId and DeclarationItemId.
        /// Either pair may be null.
        /// </summary>
        [Column("CdsDeclarationID")]
        public Guid? CdsDeclarationId { get; set; }

        [Column("CdsDeclarationItemID")]
        public Guid? CdsDeclarationItemId { get; set; }
    }
}
