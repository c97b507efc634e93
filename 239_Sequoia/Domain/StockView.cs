/*
 * Maps rows of the CustomsWarehouse StockView for reading, flattening stock item, header and
 * lookup data into display values such as Depositor, Owner and CurrencyCode. It has no PrimaryKey
 * attribute, so it suits queries rather than PetaPoco's key-based updates. GetPropertyNames
 * reflects over the class to list its property names, turning Guid identifiers that end in Id into
 * an ID-suffixed form.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    using System.Collections.Generic;
    using System.Reflection;
    using global::PetaPoco;
    using System;
    using CYRETIX.Sequoia.Common.Query;

    /// <summary>
    /// StockView Poco for returning data
    /// </summary>
    [TableName("[CustomsWarehouse].[StockView]")]
    public class StockViewPoco
    {
        /// <summary>
        /// Lookups arrive here as text, such as WarehouseSiteShortCode, OriginCountry and
        /// CreatedBy, so StockItemId and StockHeaderId are the only Guid keys in the view.
        /// </summary>
        [Column("StockLotNumber")]
        public string StockLotNumber { get; set; }

        [Column("ItemNumber")]
        public string ItemNumber { get; set; }

        [Column("WarehouseSiteShortCode")]
        public string WarehouseSiteShortCode { get; set; }

        [Column("ProductCode")]
        public string ProductCode { get; set; }

        [Column("DutyPaid")]
        public bool DutyPaid { get; set; }
        
        [Column("WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }

        [Column("IntoWarehouseDateTime")]
        public DateTime IntoWarehouseDateTime { get; set; }

        [Column("Depositor")]
        public string Depositor { get; set; }

        [Column("Owner")]
        public string Owner { get; set; }

        [Column("QuantityIntoWarehouse")]
        public decimal QuantityIntoWarehouse { get; set; }

        [Column("QuantityRemaining")]
        public decimal QuantityRemaining { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }
        
        [Column("CurrencyCode")]
        public string CurrencyCode { get; set; }

        [Column("UnitPrice")]
        public decimal UnitPrice { get; set; }

        [Column("ValueIntoWarehouse")]
        public decimal ValueIntoWarehouse { get; set; }

        [Column("ValueRemaining")]
        public decimal ValueRemaining { get; set; }
        
        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("CommodityAdditionalCode")]
        public string CommodityAdditionalCode { get; set; }

        [Column("OriginCountry")]
        public string OriginCountry { get; set; }

        [Column("Preference")]
        public string Preference { get; set; }

        [Column("ItemGrossMass")]
        public decimal? ItemGrossMass { get; set; }

        [Column("ItemNetMass")]
        public decimal? ItemNetMass { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("Sku")]
        public string Sku { get; set; }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("PurchaseOrder")]
        public string PurchaseOrder { get; set; }

        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        [Column("QuotaOrderNumber")]
        public string QuotaOrderNumber { get; set; }

        [Column("CustomerReference")]
        public string CustomerReference { get; set; }
        
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
                
        [Column("StockNumber")]
        public string StockNumber { get; set; }

        [Column("StockItemID")]
        public Guid StockItemId { get; set; }

        /// <summary>
        /// The Column name here uses Id, while GetPropertyNames reports StockHeaderID, because that
        /// method works from property names and types and ignores Column attributes.
        /// </summary>
        [Column("StockHeaderId")]
        public Guid StockHeaderId { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }


        /// <summary>
        /// Tidies up view property names e.g. StockItemId shows as StockItemID
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            // Names are added in the order reflection returns them; GetProperties does not
            // guarantee declaration order, so callers should not rely on positions in the list.
            var propertyNames = new List<string>();

            // Public properties only, so any public property added to this class adds a name to
            // the result.
            var properties = typeof(StockViewPoco).GetProperties();

            foreach (PropertyInfo property in properties)
            {
                string propName = property.Name;
         
                // Only properties whose type is exactly Guid are renamed; a Guid? property or a
                // string ending in Id keeps its name unchanged.
                if (property.PropertyType == typeof(Guid) &&
                    property.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {                
                    // Drops the final two characters and appends ID: StockItemId becomes StockItem
                    // plus ID, giving StockItemID, and StockHeaderId becomes StockHeaderID.
                    propName = property.Name.Substring(0, property.Name.Length - 2) + "ID";                                    
                }

                // Every property contributes exactly one entry, renamed or not, so the list has
                // one name per public property.
                propertyNames.Add(propName);
            }

            return propertyNames;
        }
    }
}
