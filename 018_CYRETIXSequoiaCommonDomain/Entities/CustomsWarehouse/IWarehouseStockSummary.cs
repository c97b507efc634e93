/*
 * Presents one stock item as a flat summary row. It covers lot, site, product, parties, quantities
 * and values as entered and as remaining, commodity and origin data, masses and audit fields, with
 * lookups reduced to strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;

    public interface IWarehouseStockSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string StockLotNumber { get; set; }

        string WarehouseSite { get; set; }

        string ProductCode { get; set; }

        /// <summary>
        /// A bool named DutyStatus, standing where IStockRecordItem has DutyPaid; IStockRemovalFind
        /// uses the same name for a string.
        /// </summary>
        bool DutyStatus { get; set; }

        string WarehouseAuthorisation { get; set; }

        DateTime IntoWarehouseDateTime { get; set; }

        string Depositor { get; set; }

        string Owner { get; set; }

        decimal QuantityIntoWarehouse { get; set; }

        decimal QuantityRemaining { get; set; }

        string GoodsDescription { get; set; }

        string Currency { get; set; }

        decimal UnitPrice { get; set; }

        decimal ValueIntoWarehouse { get; set; }

        decimal ValueRemaining { get; set; }

        string CommodityCode { get; set; }

        string CommodityAdditionalCode { get; set; }

        string OriginCountry { get; set; }

        string Preference { get; set; }

        /// <summary>
        /// Non-nullable here, whereas IStockRecordItem keeps ItemGrossMass and ItemNetMass
        /// nullable.
        /// </summary>
        decimal ItemGrossMass { get; set; }

        decimal ItemNetMass { get; set; }

        DateTime CreatedOn { get; set; }

        string Sku { get; set; }

        string SerialNumber { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        string QuotaOrderNumber { get; set; }

        string CustomerReference { get; set; }

        string CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        string ModifiedBy { get; set; }

        string StockNumber { get; set; }

        /// <summary>
        /// StockItemId and StockHeaderId link back to the item and its record by Guid.
        /// </summary>
        Guid StockItemId { get; set; }

        Guid StockHeaderId { get; set; }

        string JobReference { get; set; }
    }
}
