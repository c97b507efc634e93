/*
 * Maps one row of the ListStockRemovals source, which is a flattened listing of a stock removal.
 * The row joins header, lot, parties, declaration entry and product details into text, date and
 * number columns. GetPropertyNames turns the class's own properties into the matching column
 * names, so a caller can get the column list without reading the attributes. Any new property
 * whose name differs from its column, beyond the Guid "Id" rule below, will break that match.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    /// <summary>
    /// Because autoIncrement is false, PetaPoco expects the caller to supply StockRemovalId on
    /// insert rather than reading back a generated key.
    /// </summary>
    [TableName("[CustomsWarehouse].[ListStockRemovals]")]
    [PrimaryKey("StockRemovalID", autoIncrement = false)]
    public class ListStockRemovalsPoco
    {
        [Column("StockRemovalID")]
        public Guid StockRemovalId { get; set; }

        [Column("StockHeaderID")]
        public Guid StockHeaderId { get; set; }

        [Column("ItemNumber")]
        public int ItemNumber { get; set; }
        
        [Column("StockLotNumber")]
        public string StockLotNumber { get; set; }

        [Column("StockHeaderNumber")]
        public string StockHeaderNumber { get; set; }

        [Column("StockRemovalReference")]
        public string StockRemovalReference { get; set; }

        [Column("StockRemovalCreated")]
        public DateTime StockRemovalCreated { get; set; }
     
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("RemovalCustomer")]
        public string RemovalCustomer { get; set; }

        [Column("RemovalQuantity")]
        public decimal RemovalQuantity { get; set; }

        [Column("Owner")]
        public string Owner { get; set; }

        [Column("Depositor")]
        public string Depositor { get; set; }

        [Column("RemovalCpcCode")]
        public string RemovalCpcCode { get; set; }

        /// <summary>
        /// RemovalDate is nullable here, while StockRemovalPoco's RemovalDate is not.
        /// </summary>
        [Column("RemovalDate")]
        public DateTime? RemovalDate { get; set; }

        [Column("DestinationCountry")]
        public string DestinationCountry { get; set; }

        [Column("CustomerRemovalReference")]
        public string CustomerRemovalReference { get; set; }

        [Column("DutyStatus")]
        public string DutyStatus { get; set; }

        [Column("State")]
        public string State { get; set; }
       
        [Column("TimeFinalised")]
        public DateTime? TimeFinalised { get; set; }
        
        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("Epu")]
        public string Epu { get; set; }

        [Column("EntryDate")]
        public DateTime? EntryDate { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("ProductCode")]
        public string ProductCode { get; set; }

        [Column("Sku")]
        public string Sku { get; set; }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("OriginCountry")]
        public string OriginCountry { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// The property name matches the column name exactly as spelled. GetPropertyNames relies on
        /// this and returns it unchanged.
        /// </summary>
        [Column("DeclartionUcrPartNumber")]
        public string DeclartionUcrPartNumber { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("Site")]
        public string Site { get; set; }

        /// <summary>
        /// UniqueReference is an int, while the other references in this row are strings.
        /// </summary>
        [Column("UniqueReference")]
        public int UniqueReference { get; set; }

        /// <summary>
        /// Returns one name per public property of this class, in the order reflection yields them,
        /// which .NET does not guarantee. Every Guid property ending in "Id" gets "ID" instead. For
        /// example, StockRemovalId becomes StockRemovalID and StockHeaderId becomes StockHeaderID,
        /// while ItemNumber (int) and UniqueReference (int) are kept as they are. For the
        /// properties declared here, each resulting name equals the property's Column attribute
        /// value.
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var properties = new List<string>();

            foreach (PropertyInfo info in typeof(ListStockRemovalsPoco).GetProperties())
            {
                string name = info.Name;
                // Both conditions must hold. A non-Guid property ending in "Id", or a Guid
                // property with another suffix, keeps its name. The suffix test uses the current
                // culture.
                if (info.PropertyType == typeof(Guid) && info.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    // Drops the last two characters ("Id") and appends "ID". For StockHeaderId,
                    // which has 13 characters, Substring(0, 11) gives "StockHeader" and the result
                    // is "StockHeaderID".
                    name = info.Name.Substring(0, info.Name.Length - 2) + "ID";
                }

                properties.Add(name);
            }
            return properties;
        }
    }
}
