/*
 * Defines a typed DataTable for collection-note records whose rows are created as CollectionNote
 * objects, with one DataColumn accessor per stored field. Each accessor looks its column up by
 * name through the base table the first time it is read and keeps the reference in a private field
 * for later reads. CreateTableMappingInfo builds the relational mapping that ties this table to
 * the CollectionNote source table under the owner Transportation, listing the same 41 column names
 * with identical source and table names. InitColumnProperties then sets every column's caption to
 * that same name. Each column name string therefore appears in three places (getter, mapping and
 * caption), and all three must agree when a column is added or renamed.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;






namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// The type is marked serializable, and the protected constructor taking SerializationInfo
    /// supports rebuilding an instance from serialized data. The second attribute comes from the
    /// FensaFen utility library and is applied with the argument false.
    /// </summary>
    [System.Serializable()]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class CollectionNoteDataTable : CYRETIXBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        
        /// <summary>
        /// Each private field caches one DataColumn reference. It stays null until the matching
        /// public property is first read, then holds whatever base.GetColumn returned for that
        /// name. No member of this class resets these fields, so a cached reference is reused for
        /// the life of the table instance.
        /// </summary>
        private DataColumn mCollectionNoteIDColumn;
        
        private DataColumn mDriverDetailIDColumn;
        
        private DataColumn mConsignorIDColumn;
        
        private DataColumn mConsigneeIDColumn;
        
        private DataColumn mSiteIDColumn;
        
        private DataColumn mOriginIDColumn;
        
        private DataColumn mDestinationIDColumn;
        
        private DataColumn mReferenceColumn;
        
        private DataColumn mCollectionDateColumn;
        
        private DataColumn mCollectionTimeColumn;
        
        private DataColumn mCustomerReferenceColumn;
        
        private DataColumn mTransportCompanyColumn;
        
        private DataColumn mVehicleRegistrationColumn;
        
        private DataColumn mDriverNameColumn;
        
        private DataColumn mDriverIdentityColumn;
        
        private DataColumn mSuppressConsigneeDetailsColumn;
        
        private DataColumn mSuppressShipperDetailsColumn;
        
        private DataColumn mPrintDriverPhotographColumn;
        
        private DataColumn mGoodsDescriptionColumn;
        
        private DataColumn mPackagesAndMarksColumn;
        
        private DataColumn mNumberOfPackagesColumn;
        
        private DataColumn mGrossWeightColumn;
        
        private DataColumn mOtherInformationColumn;
        
        private DataColumn mMasterColumn;
        
        private DataColumn mHouseColumn;
        
        private DataColumn mSplitColumn;
        
        private DataColumn mTransportDetailsColumn;
        
        /// <summary>
        /// The CollectFrom fields cache the columns of the collection address: name, three street
        /// lines, city, state, post code, country code and country name. They follow the same lazy
        /// pattern as every other field here.
        /// </summary>
        private DataColumn mCollectFromNameColumn;
        
        private DataColumn mCollectFromStreet1Column;
        
        private DataColumn mCollectFromStreet2Column;
        
        private DataColumn mCollectFromStreet3Column;
        
        private DataColumn mCollectFromCityColumn;
        
        private DataColumn mCollectFromStateColumn;
        
        private DataColumn mCollectFromPostCodeColumn;
        
        private DataColumn mCollectFromCountryCodeColumn;
        
        private DataColumn mCollectFromCountryNameColumn;
        
        /// <summary>
        /// The last five fields cache the created, modified and printed-on columns. Like the others
        /// they are mapped and captioned below, but this class never assigns values to them.
        /// </summary>
        private DataColumn mCreatedOnColumn;
        
        private DataColumn mCreatedByColumn;
        
        private DataColumn mModifiedOnColumn;
        
        private DataColumn mModifiedByColumn;
        
        private DataColumn mPrintedOnColumn;

        /// <summary>
        /// The parameterless constructor does nothing itself and touches no column. The cached
        /// fields therefore stay null until a property getter or InitColumnProperties reads them.
        /// </summary>
        public CollectionNoteDataTable() {
        }
        
        /// <summary>
        /// The deserialization constructor hands everything to the base. Because the private cache
        /// fields are not restored here, they start null on the rebuilt instance and refill on
        /// first access. Column references are therefore never carried across serialization.
        /// </summary>
        protected CollectionNoteDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// DataTable calls this whenever it creates a row, for example through NewRow, so every row
        /// in this table is a CollectionNote built from the builder the framework supplies. This
        /// method and GetRowType must name the same class.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new CollectionNote(pRowBuilder);
        }
        
        /// <summary>
        /// DataTable uses the reported row type when it needs typed row storage, such as the array
        /// returned by Select. If this named a different class than NewRowFromBuilder constructs,
        /// those arrays could not hold the rows this table creates.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(CollectionNote);
        }

        /// <summary>
        /// Reports the fixed key "default" for every instance of this table. No per-instance choice
        /// of data source key is possible without another override.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// This is the lazy accessor pattern every column property repeats. On the first read it
        /// asks the base table for the column named "CollectionNoteID", passing true as the second
        /// argument, stores the result and returns it. Later reads return the stored reference with
        /// no lookup. If the lookup returns null, nothing is effectively cached and each later read
        /// repeats the call.
        /// </summary>
        public DataColumn CollectionNoteIDColumn {
            get {
                if ((this.mCollectionNoteIDColumn != null)) {
                    return this.mCollectionNoteIDColumn;
                }
                this.mCollectionNoteIDColumn = base.GetColumn("CollectionNoteID", true);
                return this.mCollectionNoteIDColumn;
            }
        }
        
        /// <summary>
        /// The name string passed here must match the corresponding entry in CreateTableMappingInfo
        /// and the caption in InitColumnProperties. A typo in one place alone would make the getter
        /// look up a column other than the one the mapping fills.
        /// </summary>
        public DataColumn DriverDetailIDColumn {
            get {
                if ((this.mDriverDetailIDColumn != null)) {
                    return this.mDriverDetailIDColumn;
                }
                this.mDriverDetailIDColumn = base.GetColumn("DriverDetailID", true);
                return this.mDriverDetailIDColumn;
            }
        }
        
        public DataColumn ConsignorIDColumn {
            get {
                if ((this.mConsignorIDColumn != null)) {
                    return this.mConsignorIDColumn;
                }
                this.mConsignorIDColumn = base.GetColumn("ConsignorID", true);
                return this.mConsignorIDColumn;
            }
        }
        
        public DataColumn ConsigneeIDColumn {
            get {
                if ((this.mConsigneeIDColumn != null)) {
                    return this.mConsigneeIDColumn;
                }
                this.mConsigneeIDColumn = base.GetColumn("ConsigneeID", true);
                return this.mConsigneeIDColumn;
            }
        }
        
        public DataColumn SiteIDColumn {
            get {
                if ((this.mSiteIDColumn != null)) {
                    return this.mSiteIDColumn;
                }
                this.mSiteIDColumn = base.GetColumn("SiteID", true);
                return this.mSiteIDColumn;
            }
        }
        
        public DataColumn OriginIDColumn {
            get {
                if ((this.mOriginIDColumn != null)) {
                    return this.mOriginIDColumn;
                }
                this.mOriginIDColumn = base.GetColumn("OriginID", true);
                return this.mOriginIDColumn;
            }
        }
        
        public DataColumn DestinationIDColumn {
            get {
                if ((this.mDestinationIDColumn != null)) {
                    return this.mDestinationIDColumn;
                }
                this.mDestinationIDColumn = base.GetColumn("DestinationID", true);
                return this.mDestinationIDColumn;
            }
        }
        
        public DataColumn ReferenceColumn {
            get {
                if ((this.mReferenceColumn != null)) {
                    return this.mReferenceColumn;
                }
                this.mReferenceColumn = base.GetColumn("Reference", true);
                return this.mReferenceColumn;
            }
        }
        
        /// <summary>
        /// Collection date and collection time are looked up as two separate columns. No getter
        /// here combines them, so callers read and write each one on its own.
        /// </summary>
        public DataColumn CollectionDateColumn {
            get {
                if ((this.mCollectionDateColumn != null)) {
                    return this.mCollectionDateColumn;
                }
                this.mCollectionDateColumn = base.GetColumn("CollectionDate", true);
                return this.mCollectionDateColumn;
            }
        }
        
        /// <summary>
        /// Like the date column, this accessor only returns the column object. Any value format or
        /// type comes from the column the base supplies, not from this class.
        /// </summary>
        public DataColumn CollectionTimeColumn {
            get {
                if ((this.mCollectionTimeColumn != null)) {
                    return this.mCollectionTimeColumn;
                }
                this.mCollectionTimeColumn = base.GetColumn("CollectionTime", true);
                return this.mCollectionTimeColumn;
            }
        }
        
        public DataColumn CustomerReferenceColumn {
            get {
                if ((this.mCustomerReferenceColumn != null)) {
                    return this.mCustomerReferenceColumn;
                }
                this.mCustomerReferenceColumn = base.GetColumn("CustomerReference", true);
                return this.mCustomerReferenceColumn;
            }
        }
        
        public DataColumn TransportCompanyColumn {
            get {
                if ((this.mTransportCompanyColumn != null)) {
                    return this.mTransportCompanyColumn;
                }
                this.mTransportCompanyColumn = base.GetColumn("TransportCompany", true);
                return this.mTransportCompanyColumn;
            }
        }
        
        public DataColumn VehicleRegistrationColumn {
            get {
                if ((this.mVehicleRegistrationColumn != null)) {
                    return this.mVehicleRegistrationColumn;
                }
                this.mVehicleRegistrationColumn = base.GetColumn("VehicleRegistration", true);
                return this.mVehicleRegistrationColumn;
            }
        }
        
        public DataColumn DriverNameColumn {
            get {
                if ((this.mDriverNameColumn != null)) {
                    return this.mDriverNameColumn;
                }
                this.mDriverNameColumn = base.GetColumn("DriverName", true);
                return this.mDriverNameColumn;
            }
        }
        
        public DataColumn DriverIdentityColumn {
            get {
                if ((this.mDriverIdentityColumn != null)) {
                    return this.mDriverIdentityColumn;
                }
                this.mDriverIdentityColumn = base.GetColumn("DriverIdentity", true);
                return this.mDriverIdentityColumn;
            }
        }
        
        /// <summary>
        /// The suppress-consignee, suppress-shipper and print-driver-photograph columns follow the
        /// same pattern. This class sets only their captions, so their data types and defaults are
        /// whatever the column returned by GetColumn already carries.
        /// </summary>
        public DataColumn SuppressConsigneeDetailsColumn {
            get {
                if ((this.mSuppressConsigneeDetailsColumn != null)) {
                    return this.mSuppressConsigneeDetailsColumn;
                }
                this.mSuppressConsigneeDetailsColumn = base.GetColumn("SuppressConsigneeDetails", true);
                return this.mSuppressConsigneeDetailsColumn;
            }
        }
        
        public DataColumn SuppressShipperDetailsColumn {
            get {
                if ((this.mSuppressShipperDetailsColumn != null)) {
                    return this.mSuppressShipperDetailsColumn;
                }
                this.mSuppressShipperDetailsColumn = base.GetColumn("SuppressShipperDetails", true);
                return this.mSuppressShipperDetailsColumn;
            }
        }
        
        public DataColumn PrintDriverPhotographColumn {
            get {
                if ((this.mPrintDriverPhotographColumn != null)) {
                    return this.mPrintDriverPhotographColumn;
                }
                this.mPrintDriverPhotographColumn = base.GetColumn("PrintDriverPhotograph", true);
                return this.mPrintDriverPhotographColumn;
            }
        }
        
        public DataColumn GoodsDescriptionColumn {
            get {
                if ((this.mGoodsDescriptionColumn != null)) {
                    return this.mGoodsDescriptionColumn;
                }
                this.mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);
                return this.mGoodsDescriptionColumn;
            }
        }
        
        public DataColumn PackagesAndMarksColumn {
            get {
                if ((this.mPackagesAndMarksColumn != null)) {
                    return this.mPackagesAndMarksColumn;
                }
                this.mPackagesAndMarksColumn = base.GetColumn("PackagesAndMarks", true);
                return this.mPackagesAndMarksColumn;
            }
        }
        
        /// <summary>
        /// The package count and gross weight are exposed as plain DataColumn objects. This class
        /// imposes no range, unit or non-negative rule on their values.
        /// </summary>
        public DataColumn NumberOfPackagesColumn {
            get {
                if ((this.mNumberOfPackagesColumn != null)) {
                    return this.mNumberOfPackagesColumn;
                }
                this.mNumberOfPackagesColumn = base.GetColumn("NumberOfPackages", true);
                return this.mNumberOfPackagesColumn;
            }
        }
        
        public DataColumn GrossWeightColumn {
            get {
                if ((this.mGrossWeightColumn != null)) {
                    return this.mGrossWeightColumn;
                }
                this.mGrossWeightColumn = base.GetColumn("GrossWeight", true);
                return this.mGrossWeightColumn;
            }
        }
        
        public DataColumn OtherInformationColumn {
            get {
                if ((this.mOtherInformationColumn != null)) {
                    return this.mOtherInformationColumn;
                }
                this.mOtherInformationColumn = base.GetColumn("OtherInformation", true);
                return this.mOtherInformationColumn;
            }
        }
        
        /// <summary>
        /// Master, House and Split are ordinary columns to this class. Each has its own cache
        /// field, mapping entry and caption, with no relation between them expressed here.
        /// </summary>
        public DataColumn MasterColumn {
            get {
                if ((this.mMasterColumn != null)) {
                    return this.mMasterColumn;
                }
                this.mMasterColumn = base.GetColumn("Master", true);
                return this.mMasterColumn;
            }
        }
        
        public DataColumn HouseColumn {
            get {
                if ((this.mHouseColumn != null)) {
                    return this.mHouseColumn;
                }
                this.mHouseColumn = base.GetColumn("House", true);
                return this.mHouseColumn;
            }
        }
        
        public DataColumn SplitColumn {
            get {
                if ((this.mSplitColumn != null)) {
                    return this.mSplitColumn;
                }
                this.mSplitColumn = base.GetColumn("Split", true);
                return this.mSplitColumn;
            }
        }
        
        public DataColumn TransportDetailsColumn {
            get {
                if ((this.mTransportDetailsColumn != null)) {
                    return this.mTransportDetailsColumn;
                }
                this.mTransportDetailsColumn = base.GetColumn("TransportDetails", true);
                return this.mTransportDetailsColumn;
            }
        }
        
        public DataColumn CollectFromNameColumn {
            get {
                if ((this.mCollectFromNameColumn != null)) {
                    return this.mCollectFromNameColumn;
                }
                this.mCollectFromNameColumn = base.GetColumn("CollectFromName", true);
                return this.mCollectFromNameColumn;
            }
        }
        
        /// <summary>
        /// The three street-line columns are separate properties with distinct names ending in 1, 2
        /// and 3. Each has its own cache field, so reading one fills only that field.
        /// </summary>
        public DataColumn CollectFromStreet1Column {
            get {
                if ((this.mCollectFromStreet1Column != null)) {
                    return this.mCollectFromStreet1Column;
                }
                this.mCollectFromStreet1Column = base.GetColumn("CollectFromStreet1", true);
                return this.mCollectFromStreet1Column;
            }
        }
        
        public DataColumn CollectFromStreet2Column {
            get {
                if ((this.mCollectFromStreet2Column != null)) {
                    return this.mCollectFromStreet2Column;
                }
                this.mCollectFromStreet2Column = base.GetColumn("CollectFromStreet2", true);
                return this.mCollectFromStreet2Column;
            }
        }
        
        public DataColumn CollectFromStreet3Column {
            get {
                if ((this.mCollectFromStreet3Column != null)) {
                    return this.mCollectFromStreet3Column;
                }
                this.mCollectFromStreet3Column = base.GetColumn("CollectFromStreet3", true);
                return this.mCollectFromStreet3Column;
            }
        }
        
        public DataColumn CollectFromCityColumn {
            get {
                if ((this.mCollectFromCityColumn != null)) {
                    return this.mCollectFromCityColumn;
                }
                this.mCollectFromCityColumn = base.GetColumn("CollectFromCity", true);
                return this.mCollectFromCityColumn;
            }
        }
        
        public DataColumn CollectFromStateColumn {
            get {
                if ((this.mCollectFromStateColumn != null)) {
                    return this.mCollectFromStateColumn;
                }
                this.mCollectFromStateColumn = base.GetColumn("CollectFromState", true);
                return this.mCollectFromStateColumn;
            }
        }
        
        public DataColumn CollectFromPostCodeColumn {
            get {
                if ((this.mCollectFromPostCodeColumn != null)) {
                    return this.mCollectFromPostCodeColumn;
                }
                this.mCollectFromPostCodeColumn = base.GetColumn("CollectFromPostCode", true);
                return this.mCollectFromPostCodeColumn;
            }
        }
        
        public DataColumn CollectFromCountryCodeColumn {
            get {
                if ((this.mCollectFromCountryCodeColumn != null)) {
                    return this.mCollectFromCountryCodeColumn;
                }
                this.mCollectFromCountryCodeColumn = base.GetColumn("CollectFromCountryCode", true);
                return this.mCollectFromCountryCodeColumn;
            }
        }
        
        public DataColumn CollectFromCountryNameColumn {
            get {
                if ((this.mCollectFromCountryNameColumn != null)) {
                    return this.mCollectFromCountryNameColumn;
                }
                this.mCollectFromCountryNameColumn = base.GetColumn("CollectFromCountryName", true);
                return this.mCollectFromCountryNameColumn;
            }
        }
        
        /// <summary>
        /// The audit columns are handled exactly like the business columns. Nothing in this class
        /// stamps them, so any values must be set by code that works with the rows.
        /// </summary>
        public DataColumn CreatedOnColumn {
            get {
                if ((this.mCreatedOnColumn != null)) {
                    return this.mCreatedOnColumn;
                }
                this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        
        public DataColumn CreatedByColumn {
            get {
                if ((this.mCreatedByColumn != null)) {
                    return this.mCreatedByColumn;
                }
                this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        
        public DataColumn ModifiedOnColumn {
            get {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        
        public DataColumn ModifiedByColumn {
            get {
                if ((this.mModifiedByColumn != null)) {
                    return this.mModifiedByColumn;
                }
                this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        
        /// <summary>
        /// PrintedOn is the last column and also the last entry in the mapping and caption lists.
        /// All three lists keep the same order, which makes a missing entry easy to spot when a
        /// column is added.
        /// </summary>
        public DataColumn PrintedOnColumn {
            get {
                if ((this.mPrintedOnColumn != null)) {
                    return this.mPrintedOnColumn;
                }
                this.mPrintedOnColumn = base.GetColumn("PrintedOn", true);
                return this.mPrintedOnColumn;
            }
        }
        
        /// <summary>
        /// Builds the mapping between this table and its relational source. It names the owner and
        /// table, then replaces the column mappings with one entry per column, using identical
        /// source and table names. The returned object carries all of this to whatever base code
        /// calls the override.
        /// </summary>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            // The mapping info is created against this table instance, so it describes this table
            // and no other.
            global::FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMappingInfo = new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            // Owner and table name together identify the source as CollectionNote under
            // Transportation. Both are fixed strings, so every instance maps to the same source
            // table.
            tableMappingInfo.SourceOwnerName = "Transportation";
            tableMappingInfo.SourceTableName = "CollectionNote";
            tableMappingInfo.ConcurrencyColumnName = "";
            // SourceColumnNames receives the single string "*" rather than a list of the 41 names
            // added below.
            tableMappingInfo.SourceColumnNames = "*";
            // ColumnMappings is the standard ADO.NET DataColumnMappingCollection of the table
            // mapping. Each Add pairs a source column name with a table column name.
            System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Clearing first ensures the collection holds exactly the 41 entries added below,
            // whatever the mapping held before. Re-adding a source column already present would
            // otherwise clash with the existing entry.
            columnMappings.Clear();
            // Every pair uses the same name on both sides, so no renaming happens between source
            // and table. To map a differently named source column, only the first argument would
            // change, and the second must still equal the name used by the getter.
            columnMappings.Add("CollectionNoteID", "CollectionNoteID");
            columnMappings.Add("DriverDetailID", "DriverDetailID");
            columnMappings.Add("ConsignorID", "ConsignorID");
            columnMappings.Add("ConsigneeID", "ConsigneeID");
            columnMappings.Add("SiteID", "SiteID");
            columnMappings.Add("OriginID", "OriginID");
            columnMappings.Add("DestinationID", "DestinationID");
            columnMappings.Add("Reference", "Reference");
            columnMappings.Add("CollectionDate", "CollectionDate");
            columnMappings.Add("CollectionTime", "CollectionTime");
            columnMappings.Add("CustomerReference", "CustomerReference");
            columnMappings.Add("TransportCompany", "TransportCompany");
            columnMappings.Add("VehicleRegistration", "VehicleRegistration");
            columnMappings.Add("DriverName", "DriverName");
            columnMappings.Add("DriverIdentity", "DriverIdentity");
            columnMappings.Add("SuppressConsigneeDetails", "SuppressConsigneeDetails");
            columnMappings.Add("SuppressShipperDetails", "SuppressShipperDetails");
            columnMappings.Add("PrintDriverPhotograph", "PrintDriverPhotograph");
            columnMappings.Add("GoodsDescription", "GoodsDescription");
            columnMappings.Add("PackagesAndMarks", "PackagesAndMarks");
            columnMappings.Add("NumberOfPackages", "NumberOfPackages");
            columnMappings.Add("GrossWeight", "GrossWeight");
            columnMappings.Add("OtherInformation", "OtherInformation");
            columnMappings.Add("Master", "Master");
            columnMappings.Add("House", "House");
            columnMappings.Add("Split", "Split");
            columnMappings.Add("TransportDetails", "TransportDetails");
            columnMappings.Add("CollectFromName", "CollectFromName");
            columnMappings.Add("CollectFromStreet1", "CollectFromStreet1");
            columnMappings.Add("CollectFromStreet2", "CollectFromStreet2");
            columnMappings.Add("CollectFromStreet3", "CollectFromStreet3");
            columnMappings.Add("CollectFromCity", "CollectFromCity");
            columnMappings.Add("CollectFromState", "CollectFromState");
            columnMappings.Add("CollectFromPostCode", "CollectFromPostCode");
            columnMappings.Add("CollectFromCountryCode", "CollectFromCountryCode");
            columnMappings.Add("CollectFromCountryName", "CollectFromCountryName");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("PrintedOn", "PrintedOn");
            // The returned object now holds the owner, table name, the "*" column list and all 41
            // column pairs set above.
            return tableMappingInfo;
        }
        
        /// <summary>
        /// This override delegates straight to the base implementation and adds nothing, so
        /// behaviour is the same as if it were absent.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// Sets display captions for all 41 columns after the base has initialised its own column
        /// properties.
        /// </summary>
        public override void InitColumnProperties() {
            // The base runs first, so each caption assigned below overwrites any caption the base
            // may have set for the same column.
            base.InitColumnProperties();
            // Each line reads its column through the lazy property, so this method also fills all
            // 41 cache fields. If a lookup yields null, the caption assignment on that line throws
            // NullReferenceException, and the columns after it keep their earlier captions.
            this.CollectionNoteIDColumn.Caption = "CollectionNoteID";
            this.DriverDetailIDColumn.Caption = "DriverDetailID";
            this.ConsignorIDColumn.Caption = "ConsignorID";
            this.ConsigneeIDColumn.Caption = "ConsigneeID";
            this.SiteIDColumn.Caption = "SiteID";
            this.OriginIDColumn.Caption = "OriginID";
            this.DestinationIDColumn.Caption = "DestinationID";
            this.ReferenceColumn.Caption = "Reference";
            this.CollectionDateColumn.Caption = "CollectionDate";
            this.CollectionTimeColumn.Caption = "CollectionTime";
            this.CustomerReferenceColumn.Caption = "CustomerReference";
            this.TransportCompanyColumn.Caption = "TransportCompany";
            this.VehicleRegistrationColumn.Caption = "VehicleRegistration";
            this.DriverNameColumn.Caption = "DriverName";
            this.DriverIdentityColumn.Caption = "DriverIdentity";
            this.SuppressConsigneeDetailsColumn.Caption = "SuppressConsigneeDetails";
            this.SuppressShipperDetailsColumn.Caption = "SuppressShipperDetails";
            this.PrintDriverPhotographColumn.Caption = "PrintDriverPhotograph";
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            this.PackagesAndMarksColumn.Caption = "PackagesAndMarks";
            this.NumberOfPackagesColumn.Caption = "NumberOfPackages";
            this.GrossWeightColumn.Caption = "GrossWeight";
            this.OtherInformationColumn.Caption = "OtherInformation";
            this.MasterColumn.Caption = "Master";
            this.HouseColumn.Caption = "House";
            this.SplitColumn.Caption = "Split";
            this.TransportDetailsColumn.Caption = "TransportDetails";
            this.CollectFromNameColumn.Caption = "CollectFromName";
            this.CollectFromStreet1Column.Caption = "CollectFromStreet1";
            this.CollectFromStreet2Column.Caption = "CollectFromStreet2";
            this.CollectFromStreet3Column.Caption = "CollectFromStreet3";
            this.CollectFromCityColumn.Caption = "CollectFromCity";
            this.CollectFromStateColumn.Caption = "CollectFromState";
            this.CollectFromPostCodeColumn.Caption = "CollectFromPostCode";
            this.CollectFromCountryCodeColumn.Caption = "CollectFromCountryCode";
            this.CollectFromCountryNameColumn.Caption = "CollectFromCountryName";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            // Every caption equals the column name itself, for example "PrintedOn", matching the
            // name used in its getter and mapping.
            this.PrintedOnColumn.Caption = "PrintedOn";
        }
    }
}
