/*
 * Exposes rows of the ListShipmentView source, owned by Shipment, as a typed DataTable whose rows
 * are ListShipmentViewObject instances, built on the FensaFen Rdb persistence base. Each column
 * property looks up its DataColumn by name through base.GetColumn on first use and keeps it in a
 * private field, so later reads skip the lookup. CreateTableMappingInfo links each of the 32 table
 * columns to a source column of identical name, and InitColumnProperties gives each column a
 * caption equal to that name. The same name string therefore appears in four places per column,
 * and all four must stay in step when a column is added, renamed or removed.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    /// <summary>
    /// Represents an untyped strongly-typed DataTable class that has a RowType of <b>ListShipmentViewObject</b>
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class ListShipmentViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        /// <summary>
        /// These are cache fields, one per column property below. Each stays null until its
        /// property is first read, and then holds the DataColumn returned by base.GetColumn.
        /// Nothing in this class clears them, so a column removed from or replaced in the Columns
        /// collection after that first read would still be returned from the cache.
        /// </summary>
        private DataColumn mShipmentIDColumn;
        private DataColumn mShipmentTypeIDColumn;
        private DataColumn mShipmentCategoryIDColumn;
        private DataColumn mShipmentStateIDColumn;
        private DataColumn mShipmentReferenceColumn;
        private DataColumn mFlightNumberColumn;
        private DataColumn mPackagesColumn;
        private DataColumn mGrossWeightColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mMasterUcrColumn;
        private DataColumn mMasterUcrCloseDateTimeColumn;
        private DataColumn mMasterColumn;
        private DataColumn mHouseColumn;
        private DataColumn mShipmentDateColumn;
        private DataColumn mVesselColumn;
        private DataColumn mVoyageColumn;
        private DataColumn mShipmentStateDateTimeColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mOriginUnLocationIDColumn;
        private DataColumn mDestinationUnLocationIDColumn;
        private DataColumn mAirCarrierCodeColumn;
        private DataColumn mAirCarrierNameColumn;
        private DataColumn mOceanCarrierCodeColumn;
        private DataColumn mOceanCarrierNameColumn;
        private DataColumn mOriginPortCodeColumn;
        private DataColumn mDestinationPortCodeColumn;
        private DataColumn mConsigneeNameColumn;
        private DataColumn mConsignorNameColumn;
        private DataColumn mShipmentTypeDescriptionColumn;
        private DataColumn mShipmentStateDescriptionColumn;
        private DataColumn mShipmentCategoryDescriptionColumn;
        
        /// <summary>
        /// Does no work of its own. Columns are not created or cached here, and every cache field
        /// stays null until a property or InitColumnProperties reads it.
        /// </summary>
        public ListShipmentViewObjectDataTable() {
        }
        
        /// <summary>
        /// Initializes a new instance of the ListShipmentViewObjectDataTable class with serialized info.
        /// </summary>
        /// <param name="pInfo">Object containing the data necessary to serialize or deserialize the ListShipmentViewObjectDataTable.</param>
        /// <param name="pContext">Source and destination for the given serialized stream.</param>
        protected ListShipmentViewObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// Creates a new <see cref="ListShipmentViewObject"/> from a RowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">Builder used to create a new rows.</param>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // The DataTable machinery calls this whenever it builds a row, for example through
            // NewRow, so every row of this table is a ListShipmentViewObject. The class created
            // here has to match the one GetRowType reports.
            return new ListShipmentViewObject(pRowBuilder);
        }
        
        /// <summary>
        /// Gets the type of the object bound to each DataRow.
        /// </summary>
        protected override Type GetRowType() {
            // Must name the same class that NewRowFromBuilder constructs. If the two disagree,
            // code that trusts the reported row type would expect a different class from the rows
            // the table actually holds.
            return typeof(ListShipmentViewObject);
        }
        
        /// <summary>
        /// Gets the name of the data source on the server where this table is retrieved when not specified by a query.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                // The key "default" selects the server data source whenever a query does not name
                // its own, so reads of this table go there unless a query overrides it.
                return "default";
            }
        }        
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentIDColumn'.
        /// </summary>
        public DataColumn ShipmentIDColumn {
            get {
                // Lazy lookup. The first read finds the field null, fetches the column named
                // ShipmentID and stores it. The second and every later read returns that same
                // reference after one null check. Every column property below follows this pattern
                // with its own field and name string.
                if ((mShipmentIDColumn != null)) {
                    return mShipmentIDColumn;
                }
                // This name must match the table-side name passed to columnMappings.Add in
                // CreateTableMappingInfo and the caption set in InitColumnProperties. A mismatch
                // would make the property look up a column that the mapping does not fill under
                // that name.
                mShipmentIDColumn = base.GetColumn("ShipmentID", true);
                return mShipmentIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentTypeIDColumn'.
        /// </summary>
        public DataColumn ShipmentTypeIDColumn {
            get {
                // ShipmentTypeID, ShipmentCategoryID and ShipmentStateID are separate columns, and
                // each has a matching description column further down, so one row carries both the
                // identifier and its text. Each of these six columns is looked up and cached on
                // its own.
                if ((mShipmentTypeIDColumn != null)) {
                    return mShipmentTypeIDColumn;
                }
                mShipmentTypeIDColumn = base.GetColumn("ShipmentTypeID", true);
                return mShipmentTypeIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentCategoryIDColumn'.
        /// </summary>
        public DataColumn ShipmentCategoryIDColumn {
            get {
                if ((mShipmentCategoryIDColumn != null)) {
                    return mShipmentCategoryIDColumn;
                }
                mShipmentCategoryIDColumn = base.GetColumn("ShipmentCategoryID", true);
                return mShipmentCategoryIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentStateIDColumn'.
        /// </summary>
        public DataColumn ShipmentStateIDColumn {
            get {
                if ((mShipmentStateIDColumn != null)) {
                    return mShipmentStateIDColumn;
                }
                mShipmentStateIDColumn = base.GetColumn("ShipmentStateID", true);
                return mShipmentStateIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentReferenceColumn'.
        /// </summary>
        public DataColumn ShipmentReferenceColumn {
            get {
                if ((mShipmentReferenceColumn != null)) {
                    return mShipmentReferenceColumn;
                }
                // Callers can index a row with this property, as in
                // row[table.ShipmentReferenceColumn], instead of retyping the name string. After
                // the first read, the reference comes straight from the cache field.
                mShipmentReferenceColumn = base.GetColumn("ShipmentReference", true);
                return mShipmentReferenceColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'FlightNumberColumn'.
        /// </summary>
        public DataColumn FlightNumberColumn {
            get {
                if ((mFlightNumberColumn != null)) {
                    return mFlightNumberColumn;
                }
                // FlightNumber and the air carrier columns sit in the same row as Vessel, Voyage
                // and the ocean carrier columns. This class holds all of them as plain columns and
                // does not choose between the air fields and the ocean fields.
                mFlightNumberColumn = base.GetColumn("FlightNumber", true);
                return mFlightNumberColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'PackagesColumn'.
        /// </summary>
        public DataColumn PackagesColumn {
            get {
                if ((mPackagesColumn != null)) {
                    return mPackagesColumn;
                }
                mPackagesColumn = base.GetColumn("Packages", true);
                return mPackagesColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'GrossWeightColumn'.
        /// </summary>
        public DataColumn GrossWeightColumn {
            get {
                if ((mGrossWeightColumn != null)) {
                    return mGrossWeightColumn;
                }
                mGrossWeightColumn = base.GetColumn("GrossWeight", true);
                return mGrossWeightColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'GoodsDescriptionColumn'.
        /// </summary>
        public DataColumn GoodsDescriptionColumn {
            get {
                if ((mGoodsDescriptionColumn != null)) {
                    return mGoodsDescriptionColumn;
                }
                mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);
                return mGoodsDescriptionColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'MasterUcrColumn'.
        /// </summary>
        public DataColumn MasterUcrColumn {
            get {
                if ((mMasterUcrColumn != null)) {
                    return mMasterUcrColumn;
                }
                mMasterUcrColumn = base.GetColumn("MasterUcr", true);
                return mMasterUcrColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'MasterUcrCloseDateTimeColumn'.
        /// </summary>
        public DataColumn MasterUcrCloseDateTimeColumn {
            get {
                if ((mMasterUcrCloseDateTimeColumn != null)) {
                    return mMasterUcrCloseDateTimeColumn;
                }
                // MasterUcrCloseDateTime is a separate column from MasterUcr. Each has its own
                // field, so reading one property does not fill the other's cache.
                mMasterUcrCloseDateTimeColumn = base.GetColumn("MasterUcrCloseDateTime", true);
                return mMasterUcrCloseDateTimeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'MasterColumn'.
        /// </summary>
        public DataColumn MasterColumn {
            get {
                if ((mMasterColumn != null)) {
                    return mMasterColumn;
                }
                mMasterColumn = base.GetColumn("Master", true);
                return mMasterColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'HouseColumn'.
        /// </summary>
        public DataColumn HouseColumn {
            get {
                if ((mHouseColumn != null)) {
                    return mHouseColumn;
                }
                mHouseColumn = base.GetColumn("House", true);
                return mHouseColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentDateColumn'.
        /// </summary>
        public DataColumn ShipmentDateColumn {
            get {
                if ((mShipmentDateColumn != null)) {
                    return mShipmentDateColumn;
                }
                mShipmentDateColumn = base.GetColumn("ShipmentDate", true);
                return mShipmentDateColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'VesselColumn'.
        /// </summary>
        public DataColumn VesselColumn {
            get {
                if ((mVesselColumn != null)) {
                    return mVesselColumn;
                }
                mVesselColumn = base.GetColumn("Vessel", true);
                return mVesselColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'VoyageColumn'.
        /// </summary>
        public DataColumn VoyageColumn {
            get {
                if ((mVoyageColumn != null)) {
                    return mVoyageColumn;
                }
                mVoyageColumn = base.GetColumn("Voyage", true);
                return mVoyageColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentStateDateTimeColumn'.
        /// </summary>
        public DataColumn ShipmentStateDateTimeColumn {
            get {
                if ((mShipmentStateDateTimeColumn != null)) {
                    return mShipmentStateDateTimeColumn;
                }
                mShipmentStateDateTimeColumn = base.GetColumn("ShipmentStateDateTime", true);
                return mShipmentStateDateTimeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'IsDeletedColumn'.
        /// </summary>
        public DataColumn IsDeletedColumn {
            get {
                if ((mIsDeletedColumn != null)) {
                    return mIsDeletedColumn;
                }
                // IsDeleted is mapped and captioned like any other column; this class does not
                // filter rows on its value.
                mIsDeletedColumn = base.GetColumn("IsDeleted", true);
                return mIsDeletedColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ModifiedOnColumn'.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if ((mModifiedOnColumn != null)) {
                    return mModifiedOnColumn;
                }
                mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'OriginUnLocationIDColumn'.
        /// </summary>
        public DataColumn OriginUnLocationIDColumn {
            get {
                if ((mOriginUnLocationIDColumn != null)) {
                    return mOriginUnLocationIDColumn;
                }
                // OriginUnLocationID and DestinationUnLocationID sit beside OriginPortCode and
                // DestinationPortCode as separate columns. Reading one pair's properties leaves
                // the other pair's cache fields null.
                mOriginUnLocationIDColumn = base.GetColumn("OriginUnLocationID", true);
                return mOriginUnLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'DestinationUnLocationIDColumn'.
        /// </summary>
        public DataColumn DestinationUnLocationIDColumn {
            get {
                if ((mDestinationUnLocationIDColumn != null)) {
                    return mDestinationUnLocationIDColumn;
                }
                mDestinationUnLocationIDColumn = base.GetColumn("DestinationUnLocationID", true);
                return mDestinationUnLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'AirCarrierCodeColumn'.
        /// </summary>
        public DataColumn AirCarrierCodeColumn {
            get {
                if ((mAirCarrierCodeColumn != null)) {
                    return mAirCarrierCodeColumn;
                }
                mAirCarrierCodeColumn = base.GetColumn("AirCarrierCode", true);
                return mAirCarrierCodeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'AirCarrierNameColumn'.
        /// </summary>
        public DataColumn AirCarrierNameColumn {
            get {
                if ((mAirCarrierNameColumn != null)) {
                    return mAirCarrierNameColumn;
                }
                mAirCarrierNameColumn = base.GetColumn("AirCarrierName", true);
                return mAirCarrierNameColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'OceanCarrierCodeColumn'.
        /// </summary>
        public DataColumn OceanCarrierCodeColumn {
            get {
                if ((mOceanCarrierCodeColumn != null)) {
                    return mOceanCarrierCodeColumn;
                }
                mOceanCarrierCodeColumn = base.GetColumn("OceanCarrierCode", true);
                return mOceanCarrierCodeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'OceanCarrierNameColumn'.
        /// </summary>
        public DataColumn OceanCarrierNameColumn {
            get {
                if ((mOceanCarrierNameColumn != null)) {
                    return mOceanCarrierNameColumn;
                }
                mOceanCarrierNameColumn = base.GetColumn("OceanCarrierName", true);
                return mOceanCarrierNameColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'OriginPortCodeColumn'.
        /// </summary>
        public DataColumn OriginPortCodeColumn {
            get {
                if ((mOriginPortCodeColumn != null)) {
                    return mOriginPortCodeColumn;
                }
                mOriginPortCodeColumn = base.GetColumn("OriginPortCode", true);
                return mOriginPortCodeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'DestinationPortCodeColumn'.
        /// </summary>
        public DataColumn DestinationPortCodeColumn {
            get {
                if ((mDestinationPortCodeColumn != null)) {
                    return mDestinationPortCodeColumn;
                }
                mDestinationPortCodeColumn = base.GetColumn("DestinationPortCode", true);
                return mDestinationPortCodeColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ConsigneeNameColumn'.
        /// </summary>
        public DataColumn ConsigneeNameColumn {
            get {
                if ((mConsigneeNameColumn != null)) {
                    return mConsigneeNameColumn;
                }
                // ConsigneeName and ConsignorName differ by only a few letters. For each one, the
                // field, the GetColumn name, the mapping pair and the caption must all use the
                // same spelling.
                mConsigneeNameColumn = base.GetColumn("ConsigneeName", true);
                return mConsigneeNameColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ConsignorNameColumn'.
        /// </summary>
        public DataColumn ConsignorNameColumn {
            get {
                if ((mConsignorNameColumn != null)) {
                    return mConsignorNameColumn;
                }
                mConsignorNameColumn = base.GetColumn("ConsignorName", true);
                return mConsignorNameColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentTypeDescriptionColumn'.
        /// </summary>
        public DataColumn ShipmentTypeDescriptionColumn {
            get {
                if ((mShipmentTypeDescriptionColumn != null)) {
                    return mShipmentTypeDescriptionColumn;
                }
                mShipmentTypeDescriptionColumn = base.GetColumn("ShipmentTypeDescription", true);
                return mShipmentTypeDescriptionColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentStateDescriptionColumn'.
        /// </summary>
        public DataColumn ShipmentStateDescriptionColumn {
            get {
                if ((mShipmentStateDescriptionColumn != null)) {
                    return mShipmentStateDescriptionColumn;
                }
                mShipmentStateDescriptionColumn = base.GetColumn("ShipmentStateDescription", true);
                return mShipmentStateDescriptionColumn;
            }
        }
        
        /// <summary>
        /// Represents the strongly named DataColumn 'ShipmentCategoryDescriptionColumn'.
        /// </summary>
        public DataColumn ShipmentCategoryDescriptionColumn {
            get {
                if ((mShipmentCategoryDescriptionColumn != null)) {
                    return mShipmentCategoryDescriptionColumn;
                }
                // This is the last of the 32 lookups. Like the others, it relies on its string
                // matching the table-side name used in CreateTableMappingInfo.
                mShipmentCategoryDescriptionColumn = base.GetColumn("ShipmentCategoryDescription", true);
                return mShipmentCategoryDescriptionColumn;
            }
        }
        
        /// <summary>
        /// Builds the description the Rdb layer uses for this table: which source to address, which
        /// source column list to send, and how each source column lands in a table column. It
        /// creates a fresh RdbTableMappingInfo on every call and keeps no reference to it.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // Passing this table ties the mapping to these DataColumns. The column mapping
            // collection used below is taken from this object's TableMapping property.
            RdbTableMappingInfo tableMappings = new RdbTableMappingInfo(this);
            // Owner "Shipment" and table name "ListShipmentView" together name the source.
            // Changing either one points every read through this mapping at a different source.
            tableMappings.SourceOwnerName = "Shipment";
            tableMappings.SourceTableName = "ListShipmentView";
            tableMappings.ConcurrencyColumnName = "";
            // The source column list is the single string "*" rather than the names listed below.
            // The per-column pairs are supplied separately through ColumnMappings.
            tableMappings.SourceColumnNames = "*";
            // Each entry in this System.Data.Common DataColumnMappingCollection links a source
            // column name to a DataSet column name.
            DataColumnMappingCollection columnMappings = tableMappings.TableMapping.ColumnMappings;
            // Clearing first drops any entries the collection already holds. After this method the
            // collection contains exactly the 32 pairs added below.
            columnMappings.Clear();
            // In each Add call, the first argument is the source column and the second is the
            // table column. All 32 pairs use identical names, so source ShipmentID fills table
            // ShipmentID. If a source column is renamed, only the first argument of its pair needs
            // to change.
            columnMappings.Add("ShipmentID", "ShipmentID");
            columnMappings.Add("ShipmentTypeID", "ShipmentTypeID");
            columnMappings.Add("ShipmentCategoryID", "ShipmentCategoryID");
            columnMappings.Add("ShipmentStateID", "ShipmentStateID");
            columnMappings.Add("ShipmentReference", "ShipmentReference");
            columnMappings.Add("FlightNumber", "FlightNumber");
            columnMappings.Add("Packages", "Packages");
            columnMappings.Add("GrossWeight", "GrossWeight");
            columnMappings.Add("GoodsDescription", "GoodsDescription");
            columnMappings.Add("MasterUcr", "MasterUcr");
            columnMappings.Add("MasterUcrCloseDateTime", "MasterUcrCloseDateTime");
            columnMappings.Add("Master", "Master");
            columnMappings.Add("House", "House");
            columnMappings.Add("ShipmentDate", "ShipmentDate");
            columnMappings.Add("Vessel", "Vessel");
            columnMappings.Add("Voyage", "Voyage");
            columnMappings.Add("ShipmentStateDateTime", "ShipmentStateDateTime");
            columnMappings.Add("IsDeleted", "IsDeleted");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("OriginUnLocationID", "OriginUnLocationID");
            columnMappings.Add("DestinationUnLocationID", "DestinationUnLocationID");
            columnMappings.Add("AirCarrierCode", "AirCarrierCode");
            columnMappings.Add("AirCarrierName", "AirCarrierName");
            columnMappings.Add("OceanCarrierCode", "OceanCarrierCode");
            columnMappings.Add("OceanCarrierName", "OceanCarrierName");
            columnMappings.Add("OriginPortCode", "OriginPortCode");
            columnMappings.Add("DestinationPortCode", "DestinationPortCode");
            columnMappings.Add("ConsigneeName", "ConsigneeName");
            columnMappings.Add("ConsignorName", "ConsignorName");
            columnMappings.Add("ShipmentTypeDescription", "ShipmentTypeDescription");
            columnMappings.Add("ShipmentStateDescription", "ShipmentStateDescription");
            // This is the last of the 32 pairs, one for each cached column property above. A new
            // column needs an entry here as well as a property, a field and a caption.
            columnMappings.Add("ShipmentCategoryDescription", "ShipmentCategoryDescription");
            // The caller receives the filled mapping; this method does not store it anywhere.
            return tableMappings;
        }
        
        /// <summary>
        /// Only forwards to the base implementation, so mapping updates for this table behave
        /// exactly as they do in CYRETIXBusinessObjectDataTable.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// Initialize the ListShipmentViewObjectDataTable DataColumn properties.
        /// </summary>
        public override void InitColumnProperties() {
            // Base setup runs before the captions below. If the base also assigns captions, these
            // later assignments win.
            base.InitColumnProperties();
            // Each caption equals its column name. Reading each property here also fills its cache
            // field, so after this method returns all 32 fields are set.
            this.ShipmentIDColumn.Caption = "ShipmentID";
            this.ShipmentTypeIDColumn.Caption = "ShipmentTypeID";
            this.ShipmentCategoryIDColumn.Caption = "ShipmentCategoryID";
            this.ShipmentStateIDColumn.Caption = "ShipmentStateID";
            this.ShipmentReferenceColumn.Caption = "ShipmentReference";
            this.FlightNumberColumn.Caption = "FlightNumber";
            this.PackagesColumn.Caption = "Packages";
            this.GrossWeightColumn.Caption = "GrossWeight";
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            this.MasterUcrColumn.Caption = "MasterUcr";
            this.MasterUcrCloseDateTimeColumn.Caption = "MasterUcrCloseDateTime";
            this.MasterColumn.Caption = "Master";
            this.HouseColumn.Caption = "House";
            this.ShipmentDateColumn.Caption = "ShipmentDate";
            this.VesselColumn.Caption = "Vessel";
            this.VoyageColumn.Caption = "Voyage";
            this.ShipmentStateDateTimeColumn.Caption = "ShipmentStateDateTime";
            this.IsDeletedColumn.Caption = "IsDeleted";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
            this.DestinationUnLocationIDColumn.Caption = "DestinationUnLocationID";
            this.AirCarrierCodeColumn.Caption = "AirCarrierCode";
            this.AirCarrierNameColumn.Caption = "AirCarrierName";
            this.OceanCarrierCodeColumn.Caption = "OceanCarrierCode";
            this.OceanCarrierNameColumn.Caption = "OceanCarrierName";
            this.OriginPortCodeColumn.Caption = "OriginPortCode";
            this.DestinationPortCodeColumn.Caption = "DestinationPortCode";
            this.ConsigneeNameColumn.Caption = "ConsigneeName";
            this.ConsignorNameColumn.Caption = "ConsignorName";
            this.ShipmentTypeDescriptionColumn.Caption = "ShipmentTypeDescription";
            this.ShipmentStateDescriptionColumn.Caption = "ShipmentStateDescription";
            // This is the last caption. The 32 assignments cover every column property, in the
            // same order as the fields and the mappings.
            this.ShipmentCategoryDescriptionColumn.Caption = "ShipmentCategoryDescription";
        }
    }
}
