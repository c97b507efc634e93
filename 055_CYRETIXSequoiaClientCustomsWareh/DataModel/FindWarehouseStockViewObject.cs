/*
 * Row for the warehouse stock search results, holding the stock item's fields as plain properties,
 * with display text for the duty status and the stock reference number.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using DevExpress.XtraGrid;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class FindWarehouseStockViewObject
    {
        private string m_FormattedStockReferenceNumber;

        public string StockLotNumber { get; set; }
        public string WarehouseSite { get; set; }
        public string ProductCode { get; set; }
        public bool DutyStatus { get; set; }
        public string WarehouseAuthorisation { get; set; }
        public string JobReference { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public string Depositor { get; set; }
        public string Owner { get; set; }
        public decimal QuantityIntoWarehouse { get; set; }
        public decimal QuantityRemaining { get; set; }
        public string GoodsDescription { get; set; }
        public string Currency { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal ValueIntoWarehouse { get; set; }
        public decimal ValueRemaining { get; set; }
        public string CommodityCode { get; set; }
        public string CommodityAdditionalCode { get; set; }
        public string OriginCountry { get; set; }
        public string Preference { get; set; }
        public decimal ItemGrossMass { get; set; }
        public decimal ItemNetMass { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string QuotaOrderNumber { get; set; }
        public string CustomerReference { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string StockNumber { get; set; }
        public Guid StockItemId { get; set; }
        /// <summary>
        /// Returns the object itself, so a grid column bound by property name can be handed the
        /// whole row rather than one field.
        /// </summary>
        public FindWarehouseStockViewObject Self
        {
            get
            {
                return this;
            }
        }

        public decimal ValueRemainingInGbp { get; set; }

        /// <summary>
        /// True gives the DutyPaidDescription resource and false gives DutyUnpaidDescription; the
        /// wording lives in resources, not here.
        /// </summary>
        public string FormattedDutyStatus
        {
            get
            {
                return DutyStatus
                    ? Resources.DutyPaidDescription
                    : Resources.DutyUnpaidDescription;
            }
        }

        /// <summary>
        /// Builds W&lt;stock number&gt;-L&lt;lot number&gt; from StockNumber, dropping one leading
        /// W or L in any case. StockNumber 'W000123' with lot '7' gives 'W000123-L7'. StockNumber
        /// and StockLotNumber must not be null. The first result is at least 'W-L' and so never
        /// empty, which means it is cached and never rebuilt.
        /// </summary>
        public string FormattedStockReferenceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(m_FormattedStockReferenceNumber))
                {
                    var stockHeaderNumber = new System.Text.StringBuilder("W");
                    stockHeaderNumber.Append(StockNumber.StartsWith("W", StringComparison.CurrentCultureIgnoreCase) ? StockNumber.Substring(1) : StockNumber);
                    stockHeaderNumber.Append("-L");
                    stockHeaderNumber.Append(StockLotNumber.StartsWith("L", StringComparison.CurrentCultureIgnoreCase) ? StockLotNumber.Substring(1) : StockLotNumber);
                    m_FormattedStockReferenceNumber = stockHeaderNumber.ToString();
                }
                return m_FormattedStockReferenceNumber;
            }
        }

    }
}
