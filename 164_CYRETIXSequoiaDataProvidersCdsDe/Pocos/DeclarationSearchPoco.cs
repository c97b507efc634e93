/*
 * Maps rows of [Declaration].[DeclarationSearch] through PetaPoco into one flat record per
 * declaration. The record combines references, party names, status, dates, and duty, VAT, other
 * and total revenue alongside the amounts paid. Several properties have a different name from
 * their column, so PetaPoco matches the result set against the Column attribute, not the property
 * name. GetPropertyNames reads those attributes back by reflection and gives callers the database
 * column names rather than the C# property names.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    using System;
    using System.Collections.Generic;
    using global::PetaPoco;
    using System.Reflection;

    [TableName("[Declaration].[DeclarationSearch]")]
    [PrimaryKey("DeclarationWarehouseID", autoIncrement = false)]
    public class DeclarationSearchPoco
    {
        #region [ ===================[ Properties ]=================== ]
        [Column("DeclarationType")]
        public String DeclarationType { get; set; }

        /// <summary>
        /// The column is Badge, so GetPropertyNames yields "Badge", not "BadgeCode".
        /// </summary>
        [Column("Badge")]
        public String BadgeCode { get; set; }

        [Column("TraderReference")]
        public String TraderReference { get; set; }

        [Column("DeclarationUcr")]
        public String DeclarationUcr { get; set; }

        [Column("MasterUcr")]
        public String MasterUcr { get; set; }

        /// <summary>
        /// The Header-prefixed columns drop the prefix on the property. The same holds for the
        /// consignee, exporter, importer and representative names further down.
        /// </summary>
        [Column("HeaderConsignorName")]
        public String ConsignorName { get; set; }

        [Column("HeaderConsigneeName")]
        public String ConsigneeName { get; set; }

        [Column("EntryNumber")]
        public String EntryNumber { get; set; }

        /// <summary>
        /// The column name keeps the lowercase r, and GetPropertyNames returns
        /// "MovementreferenceNumber" in exactly that spelling.
        /// </summary>
        [Column("MovementreferenceNumber")]
        public String MovementReferenceNumber { get; set; }

        [Column("AirportOfLoadingCode")]
        public String AirportOfLoading { get; set; }

        [Column("Route")]
        public String Route { get; set; }

        [Column("StatusOfExportEntry")]
        public String StatusOfExportEntry { get; set; }

        [Column("DeclarationStatus")]
        public String DeclarationStatus { get; set; }

        /// <summary>
        /// Nullable, so a NULL column can be held as null.
        /// </summary>
        [Column("AcceptanceDate")]
        public Nullable<DateTime> AcceptanceDate { get; set; }

        [Column("JobReference")]
        public String JobReference { get; set; }

        /// <summary>
        /// Totals and paid amounts come in pairs for duty, VAT, other and total revenue. All are
        /// nullable, and nothing here checks that a paid amount stays within its total.
        /// </summary>
        [Column("TotalDuty")]
        public Nullable<Decimal> TotalDuty { get; set; }

        [Column("DutyPaid")]
        public Nullable<Decimal> DutyPaid { get; set; }

        [Column("TotalVat")]
        public Nullable<Decimal> TotalVat { get; set; }

        [Column("VatPaid")]
        public Nullable<Decimal> VatPaid { get; set; }

        [Column("TotalOther")]
        public Nullable<Decimal> TotalOther { get; set; }

        /// <summary>
        /// The columns OtherRevenuePaid and RevenuePaid surface as the properties OtherPaid and
        /// TotalPaid.
        /// </summary>
        [Column("OtherRevenuePaid")]
        public Nullable<Decimal> OtherPaid { get; set; }

        [Column("TotalRevenue")]
        public Nullable<Decimal> TotalRevenue { get; set; }

        [Column("RevenuePaid")]
        public Nullable<Decimal> TotalPaid { get; set; }

        /// <summary>
        /// WarehouseID is read as a string, not a Guid.
        /// </summary>
        [Column("WarehouseID")]
        public String WarehouseId { get; set; }

        /// <summary>
        /// Non-nullable Int32, so a value that is never set reads as 0.
        /// </summary>
        [Column("Representation")]
        public Int32 Representation { get; set; }

        [Column("CreatedOn")]
        public Nullable<DateTime> CreatedOn { get; set; }

        [Column("CreatedBy")]
        public String CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public Nullable<DateTime> ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public String ModifiedBy { get; set; }

        [Column("Master")]
        public String Master { get; set; }

        [Column("House")]
        public String House { get; set; }

        /// <summary>
        /// The column Split maps to the property SplitReferenceNumber.
        /// </summary>
        [Column("Split")]
        public String SplitReferenceNumber { get; set; }

        [Column("GoodsLocation")]
        public String GoodsLocation { get; set; }

        [Column("TaxPointDate")]
        public Nullable<DateTime> TaxPointDate { get; set; }

        [Column("CdsDeclarationID")]
        public System.Guid CdsDeclarationId { get; set; }

        [Column("SellerName")]
        public System.String SellerName { get; set; }

        [Column("BuyerName")]
        public System.String BuyerName { get; set; }

        [Column("HeaderExporterName")]
        public System.String ExporterName { get; set; }

        [Column("HeaderImporterName")]
        public System.String ImporterName { get; set; }

        [Column("HeaderRepresentativeName")]
        public System.String RepresentativeName { get; set; }

        [Column("BorderTransportMode")]
        public System.String BorderTransportMode { get; set; }

        [Column("LocalReferenceNumber")]
        public System.String LocalReferenceNumber { get; set; }

        /// <summary>
        /// Plain bool, so a value that is never set means false.
        /// </summary>
        [Column("IsTraderDressRehearsal")]
        public bool IsTraderDressRehearsal { get; set; }

        [Column("NumberOfItems")]
        public Nullable<int> NumberOfItems { get; set; }
          
        #endregion [___________________Properties___________________]




        #region [ ===================[ Methods ]=================== ]
        #region [ -------------------[ static ]------------------- ]
        /// <summary>
        /// Gets the column names i.e. the properties whid have the PetaPoco column attribute
        /// </summary>
        /// <returns></returns>
        public static List<String> GetPropertyNames()
        {
            // The method builds a new list on each call, so a caller may change the result without
            // affecting later calls.
            var retVal = new List<String>();

            // GetProperties() returns the public properties in reflection order, which .NET does
            // not promise to match declaration order.
            foreach (var prop in typeof (DeclarationSearchPoco).GetProperties())
            {
                // Passing true also returns attributes inherited from base members. Each attribute
                // is then tested in turn.
                var attrs = prop.GetCustomAttributes(true);
                foreach (var attr in attrs)
                {
                    // The as cast yields null for any other attribute type, so only
                    // ColumnAttribute entries contribute a name.
                    var propAttr = attr as ColumnAttribute;
                    if (propAttr != null)
                    {
                        // Adds the column name, for example "Badge" for BadgeCode and
                        // "RevenuePaid" for TotalPaid. A property without the attribute adds
                        // nothing.
                        retVal.Add(propAttr.Name);
                    }
                }
            }

            // Every property here has one Column attribute, so the list holds one column name per
            // property.
            return retVal;
        }
        #endregion [____________________static___________________]
        #endregion [_______________________Methods_______________________]
    }
}
