/*
 * Typed table that holds AccountAddress rows and describes how they map onto the AccountAddress
 * table in the Crm schema. Column properties look up their DataColumn by name on first use and
 * cache it in a field, so later reads skip the lookup. CreateTableMappingInfo builds a one-to-one
 * mapping for every column, naming RowVersion as the concurrency column, and
 * UpdateTableMappingInfo makes each update increment that column. NewRowFromBuilder and GetRowType
 * both name AccountAddress and must agree with each other. InitColumnProperties sets each caption
 * to the column's own name.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class AccountAddressDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// Cached column references, one per mapped column. Each starts null and is filled by its
        /// property on first access.
        /// </summary>
        private DataColumn mAccountAddressIDColumn;
        private DataColumn mAccountIDColumn;
        private DataColumn mCountryIDColumn;
        private DataColumn mStreet1Column;
        private DataColumn mStreet2Column;
        private DataColumn mStreet3Column;
        private DataColumn mCityColumn;
        private DataColumn mStateColumn;
        private DataColumn mPostCodeColumn;
        private DataColumn mTelephoneColumn;
        private DataColumn mFaxColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mIsPrimaryAddressColumn;
        private DataColumn mIsAirWaybillColumn;
        private DataColumn mIsInvoiceColumn;
        private DataColumn mIsWarehouseColumn;
        private DataColumn mIsConsigneeColumn;
        private DataColumn mIsShipperColumn;
        private DataColumn mIsCollectionColumn;
        private DataColumn mIsDeliveryColumn;
        private DataColumn mIsCustomerColumn;
        private DataColumn mIsAirlineMessagingColumn;
        private DataColumn mIsOceanDocumentationColumn;
        private DataColumn mSearchHashColumn;
        private DataColumn mRowVersionColumn;
        private DataColumn mTraderIdentifierColumn;
        private DataColumn mContactNameColumn;
        private DataColumn mEmailColumn;

        /// <summary>
        ///Initializes a new instance of the AccountAddressDataTable class.
        ///</summary>
        public AccountAddressDataTable() : 
                base() {
        }

        /// <summary>
        ///Initializes a new instance of the AccountAddressDataTable class.
        ///</summary>
        protected AccountAddressDataTable(
                    SerializationInfo pInfo, 
                    StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// Ensures that rows created by this table are AccountAddress instances, which bring the
        /// search-hash and validation behaviour with them.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new AccountAddress(pRowBuilder);
        }
        
        /// <summary>
        ///Gets the type of the rows contained within the AccountAddressDataTable.
        ///</summary>
        protected override Type GetRowType() {
            // Must name the same type that NewRowFromBuilder constructs, otherwise the reported
            // row type and the actual rows would disagree.
            return typeof(AccountAddress);
        }

        /// <summary>
        /// Gets the DataSourceKeyName applied to the DataSource that 
        /// created this DataTable.
        ///</summary>
        public override string DataSourceKeyName {
            // Every instance reports the fixed key "default", whatever data source actually loaded
            // it.
            get {
                return @"default";
            }
        }

        /// <summary>
        ///Gets the AccountAddressIDColumn column.
        ///</summary>
        public DataColumn AccountAddressIDColumn {
            get {
                // Returns the cached column once it is set. If GetColumn ever yields null, nothing
                // is cached and the lookup runs again on the next access.
                if ((this.mAccountAddressIDColumn != null)) {
                    return this.mAccountAddressIDColumn;
                }
                // Looks the column up by its name, "AccountAddressID". The same name appears in
                // the column mapping and the caption below.
                this.mAccountAddressIDColumn = base.GetColumn(@"AccountAddressID", true);
                return this.mAccountAddressIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the AccountIDColumn column.
        ///</summary>
        public DataColumn AccountIDColumn {
            get {
                if ((this.mAccountIDColumn != null)) {
                    return this.mAccountIDColumn;
                }
                // The AccountID value ties the address to its account. AccountAddress.Create
                // assigns that account when a new address is made.
                this.mAccountIDColumn = base.GetColumn(@"AccountID", true);
                return this.mAccountIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the CountryIDColumn column.
        ///</summary>
        public DataColumn CountryIDColumn {
            get {
                if ((this.mCountryIDColumn != null)) {
                    return this.mCountryIDColumn;
                }
                // CountryID backs the Country reference. ValidateThis reports a failure when that
                // reference is a null business object.
                this.mCountryIDColumn = base.GetColumn(@"CountryID", true);
                return this.mCountryIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the Street1Column column.
        ///</summary>
        public DataColumn Street1Column {
            get {
                if ((this.mStreet1Column != null)) {
                    return this.mStreet1Column;
                }
                // Street1 is mandatory in ValidateThis. The airline check limits it to 1–35
                // uppercase letters, digits, spaces, hyphens or dots.
                this.mStreet1Column = base.GetColumn(@"Street1", true);
                return this.mStreet1Column;
            }
        }
        
        /// <summary>
        ///Gets the Street2Column column.
        ///</summary>
        public DataColumn Street2Column {
            get {
                if ((this.mStreet2Column != null)) {
                    return this.mStreet2Column;
                }
                // The airline check treats any non-empty Street2 as an error. ValidateThis does
                // not look at it.
                this.mStreet2Column = base.GetColumn(@"Street2", true);
                return this.mStreet2Column;
            }
        }
        
        /// <summary>
        ///Gets the Street3Column column.
        ///</summary>
        public DataColumn Street3Column {
            get {
                if ((this.mStreet3Column != null)) {
                    return this.mStreet3Column;
                }
                // Street3 follows the same rule as Street2: it must be empty for an airline
                // address.
                this.mStreet3Column = base.GetColumn(@"Street3", true);
                return this.mStreet3Column;
            }
        }
        
        /// <summary>
        ///Gets the CityColumn column.
        ///</summary>
        public DataColumn CityColumn {
            get {
                if ((this.mCityColumn != null)) {
                    return this.mCityColumn;
                }
                // The airline check requires a City of 1–17 characters drawn from uppercase
                // letters, digits, spaces, hyphens and dots.
                this.mCityColumn = base.GetColumn(@"City", true);
                return this.mCityColumn;
            }
        }
        
        /// <summary>
        ///Gets the StateColumn column.
        ///</summary>
        public DataColumn StateColumn {
            get {
                if ((this.mStateColumn != null)) {
                    return this.mStateColumn;
                }
                // The airline check allows a State of 1–9 characters from the same character set,
                // so an empty State fails that check.
                this.mStateColumn = base.GetColumn(@"State", true);
                return this.mStateColumn;
            }
        }
        
        /// <summary>
        ///Gets the PostCodeColumn column.
        ///</summary>
        public DataColumn PostCodeColumn {
            get {
                if ((this.mPostCodeColumn != null)) {
                    return this.mPostCodeColumn;
                }
                // Setting AccountAddress.PostCode recomputes the search hash, which combines the
                // post code with the account name. The airline check allows 1–9 characters.
                this.mPostCodeColumn = base.GetColumn(@"PostCode", true);
                return this.mPostCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the TelephoneColumn column.
        ///</summary>
        public DataColumn TelephoneColumn {
            get {
                if ((this.mTelephoneColumn != null)) {
                    return this.mTelephoneColumn;
                }
                // No validation in AccountAddress checks the Telephone column.
                this.mTelephoneColumn = base.GetColumn(@"Telephone", true);
                return this.mTelephoneColumn;
            }
        }
        
        /// <summary>
        ///Gets the FaxColumn column.
        ///</summary>
        public DataColumn FaxColumn {
            get {
                if ((this.mFaxColumn != null)) {
                    return this.mFaxColumn;
                }
                // Fax is mapped and captioned like every other column, but no validation in
                // AccountAddress checks it.
                this.mFaxColumn = base.GetColumn(@"Fax", true);
                return this.mFaxColumn;
            }
        }
        
        /// <summary>
        ///Gets the DescriptionColumn column.
        ///</summary>
        public DataColumn DescriptionColumn {
            get {
                if ((this.mDescriptionColumn != null)) {
                    return this.mDescriptionColumn;
                }
                // An empty Description fails ValidateThis with the rule
                // AccountAddressDescriptionMandatory.
                this.mDescriptionColumn = base.GetColumn(@"Description", true);
                return this.mDescriptionColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsPrimaryAddressColumn column.
        ///</summary>
        public DataColumn IsPrimaryAddressColumn {
            get {
                if ((this.mIsPrimaryAddressColumn != null)) {
                    return this.mIsPrimaryAddressColumn;
                }
                // AccountAddress.Create sets IsPrimaryAddress to false. Unlike the role flags, it
                // carries no grid-column or filter attribute override.
                this.mIsPrimaryAddressColumn = base.GetColumn(@"IsPrimaryAddress", true);
                return this.mIsPrimaryAddressColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsAirWaybillColumn column.
        ///</summary>
        public DataColumn IsAirWaybillColumn {
            get {
                if ((this.mIsAirWaybillColumn != null)) {
                    return this.mIsAirWaybillColumn;
                }
                // IsAirWaybill is one of the role flags that AccountAddress decorates for grids
                // and filters, and that Create initialises to false.
                this.mIsAirWaybillColumn = base.GetColumn(@"IsAirWaybill", true);
                return this.mIsAirWaybillColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsInvoiceColumn column.
        ///</summary>
        public DataColumn IsInvoiceColumn {
            get {
                if ((this.mIsInvoiceColumn != null)) {
                    return this.mIsInvoiceColumn;
                }
                // IsInvoice is another role flag that Create sets to false and AccountAddress
                // exposes as a filterable grid column.
                this.mIsInvoiceColumn = base.GetColumn(@"IsInvoice", true);
                return this.mIsInvoiceColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsWarehouseColumn column.
        ///</summary>
        public DataColumn IsWarehouseColumn {
            get {
                if ((this.mIsWarehouseColumn != null)) {
                    return this.mIsWarehouseColumn;
                }
                // IsWarehouse is a role flag, set to false on creation and exposed as a filterable
                // grid column.
                this.mIsWarehouseColumn = base.GetColumn(@"IsWarehouse", true);
                return this.mIsWarehouseColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsConsigneeColumn column.
        ///</summary>
        public DataColumn IsConsigneeColumn {
            get {
                if ((this.mIsConsigneeColumn != null)) {
                    return this.mIsConsigneeColumn;
                }
                // IsConsignee is a role flag, set to false on creation and exposed as a filterable
                // grid column.
                this.mIsConsigneeColumn = base.GetColumn(@"IsConsignee", true);
                return this.mIsConsigneeColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsShipperColumn column.
        ///</summary>
        public DataColumn IsShipperColumn {
            get {
                if ((this.mIsShipperColumn != null)) {
                    return this.mIsShipperColumn;
                }
                // IsShipper is a role flag, set to false on creation and exposed as a filterable
                // grid column.
                this.mIsShipperColumn = base.GetColumn(@"IsShipper", true);
                return this.mIsShipperColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsCollectionColumn column.
        ///</summary>
        public DataColumn IsCollectionColumn {
            get {
                if ((this.mIsCollectionColumn != null)) {
                    return this.mIsCollectionColumn;
                }
                // IsCollection is a role flag, set to false on creation and exposed as a
                // filterable grid column.
                this.mIsCollectionColumn = base.GetColumn(@"IsCollection", true);
                return this.mIsCollectionColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsDeliveryColumn column.
        ///</summary>
        public DataColumn IsDeliveryColumn {
            get {
                if ((this.mIsDeliveryColumn != null)) {
                    return this.mIsDeliveryColumn;
                }
                // IsDelivery is a role flag, set to false on creation and exposed as a filterable
                // grid column.
                this.mIsDeliveryColumn = base.GetColumn(@"IsDelivery", true);
                return this.mIsDeliveryColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsCustomerColumn column.
        ///</summary>
        public DataColumn IsCustomerColumn {
            get {
                if ((this.mIsCustomerColumn != null)) {
                    return this.mIsCustomerColumn;
                }
                // IsCustomer is a role flag, set to false on creation and exposed as a filterable
                // grid column.
                this.mIsCustomerColumn = base.GetColumn(@"IsCustomer", true);
                return this.mIsCustomerColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsAirlineMessagingColumn column.
        ///</summary>
        public DataColumn IsAirlineMessagingColumn {
            get {
                if ((this.mIsAirlineMessagingColumn != null)) {
                    return this.mIsAirlineMessagingColumn;
                }
                // AccountAddress neither overrides IsAirlineMessaging nor assigns it in Create.
                this.mIsAirlineMessagingColumn = base.GetColumn(@"IsAirlineMessaging", true);
                return this.mIsAirlineMessagingColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsOceanDocumentationColumn column.
        ///</summary>
        public DataColumn IsOceanDocumentationColumn {
            get {
                if ((this.mIsOceanDocumentationColumn != null)) {
                    return this.mIsOceanDocumentationColumn;
                }
                // IsOceanDocumentation, like IsAirlineMessaging, is neither overridden nor
                // initialised by AccountAddress.Create.
                this.mIsOceanDocumentationColumn = base.GetColumn(@"IsOceanDocumentation", true);
                return this.mIsOceanDocumentationColumn;
            }
        }
        
        /// <summary>
        ///Gets the SearchHashColumn column.
        ///</summary>
        public DataColumn SearchHashColumn {
            get {
                if ((this.mSearchHashColumn != null)) {
                    return this.mSearchHashColumn;
                }
                // Holds the 40-character uppercase hex SHA-1 value written by
                // AccountAddress.SetSearchHash from the cleaned account name and the post code.
                this.mSearchHashColumn = base.GetColumn(@"SearchHash", true);
                return this.mSearchHashColumn;
            }
        }
        
        /// <summary>
        ///Gets the RowVersionColumn column.
        ///</summary>
        public DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                // RowVersion is the concurrency column named in the mapping, and each update
                // through the mapping increments it.
                this.mRowVersionColumn = base.GetColumn(@"RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        
        /// <summary>
        ///Gets the TraderIdentifierColumn column.
        ///</summary>
        public DataColumn TraderIdentifierColumn {
            get {
                if ((this.mTraderIdentifierColumn != null)) {
                    return this.mTraderIdentifierColumn;
                }
                // The TraderIdentifier column is mapped and captioned here, but nothing in
                // AccountAddress reads or checks it.
                this.mTraderIdentifierColumn = base.GetColumn(@"TraderIdentifier", true);
                return this.mTraderIdentifierColumn;
            }
        }
        
        /// <summary>
        ///Gets the ContactNameColumn column.
        ///</summary>
        public DataColumn ContactNameColumn {
            get {
                if ((this.mContactNameColumn != null)) {
                    return this.mContactNameColumn;
                }
                // The ContactName column is mapped and captioned here, with no validation in
                // AccountAddress.
                this.mContactNameColumn = base.GetColumn(@"ContactName", true);
                return this.mContactNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the EmailColumn column.
        ///</summary>
        public DataColumn EmailColumn {
            get {
                if ((this.mEmailColumn != null)) {
                    return this.mEmailColumn;
                }
                // Email is the last of the 28 cached columns. It is mapped like the others and is
                // not validated by AccountAddress.
                this.mEmailColumn = base.GetColumn(@"Email", true);
                return this.mEmailColumn;
            }
        }

        /// <summary>
        /// Builds the description of the source table used when rows are loaded and saved. Every
        /// column maps to a source column of the same name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo mapping = 
                    new RdbTableMappingInfo(this);
            // The source table is AccountAddress, owned by the Crm schema.
            mapping.SourceOwnerName = @"Crm";
            mapping.SourceTableName = @"AccountAddress";
            // RowVersion is named as the concurrency column, and UpdateTableMappingInfo adds its
            // increment on update.
            mapping.ConcurrencyColumnName = @"RowVersion";
            // The value "*" is passed as the list of source columns, while the explicit mappings
            // below pair each of the 28 columns by name.
            mapping.SourceColumnNames = @"*";
            DataColumnMappingCollection ColMaps = mapping.TableMapping.ColumnMappings;
            // The mapping collection is cleared first, so it ends up holding exactly the 28 pairs
            // added below with no leftover entries.
            ColMaps.Clear();
            ColMaps.Add(@"AccountAddressID", @"AccountAddressID");
            ColMaps.Add(@"AccountID", @"AccountID");
            ColMaps.Add(@"CountryID", @"CountryID");
            ColMaps.Add(@"Street1", @"Street1");
            ColMaps.Add(@"Street2", @"Street2");
            ColMaps.Add(@"Street3", @"Street3");
            ColMaps.Add(@"City", @"City");
            ColMaps.Add(@"State", @"State");
            ColMaps.Add(@"PostCode", @"PostCode");
            ColMaps.Add(@"Telephone", @"Telephone");
            ColMaps.Add(@"Fax", @"Fax");
            ColMaps.Add(@"Description", @"Description");
            ColMaps.Add(@"IsPrimaryAddress", @"IsPrimaryAddress");
            ColMaps.Add(@"IsAirWaybill", @"IsAirWaybill");
            ColMaps.Add(@"IsInvoice", @"IsInvoice");
            ColMaps.Add(@"IsWarehouse", @"IsWarehouse");
            ColMaps.Add(@"IsConsignee", @"IsConsignee");
            ColMaps.Add(@"IsShipper", @"IsShipper");
            ColMaps.Add(@"IsCollection", @"IsCollection");
            ColMaps.Add(@"IsDelivery", @"IsDelivery");
            ColMaps.Add(@"IsCustomer", @"IsCustomer");
            ColMaps.Add(@"IsAirlineMessaging", @"IsAirlineMessaging");
            ColMaps.Add(@"IsOceanDocumentation", @"IsOceanDocumentation");
            ColMaps.Add(@"SearchHash", @"SearchHash");
            ColMaps.Add(@"RowVersion", @"RowVersion");
            ColMaps.Add(@"TraderIdentifier", @"TraderIdentifier");
            ColMaps.Add(@"ContactName", @"ContactName");
            ColMaps.Add(@"Email", @"Email");
            return mapping;
        }

        protected override void UpdateTableMappingInfo() {
            // The base mapping update runs first, so the RowVersion entry set next is applied on
            // top of it rather than being overwritten by it.
            base.UpdateTableMappingInfo();
            // Set the update-map for RowVersion column so that it is incremented
            // on update operations.
            this.TableMappingInfo.ColumnUpdateMap[@"RowVersion"] = @"RowVersion+1";
        }
        
        public override void InitColumnProperties() {
            // Base initialisation runs first, and then each column's caption is set to its own
            // name, such as "Street1" for Street1Column. Reading each property here also caches
            // its column.
            base.InitColumnProperties();
            //AccountAddressIDColumn
            this.AccountAddressIDColumn.Caption = @"AccountAddressID";
            //AccountIDColumn
            this.AccountIDColumn.Caption = @"AccountID";
            //CountryIDColumn
            this.CountryIDColumn.Caption = @"CountryID";
            //Street1Column
            this.Street1Column.Caption = @"Street1";
            //Street2Column
            this.Street2Column.Caption = @"Street2";
            //Street3Column
            this.Street3Column.Caption = @"Street3";
            //CityColumn
            this.CityColumn.Caption = @"City";
            //StateColumn
            this.StateColumn.Caption = @"State";
            //PostCodeColumn
            this.PostCodeColumn.Caption = @"PostCode";
            //TelephoneColumn
            this.TelephoneColumn.Caption = @"Telephone";
            //FaxColumn
            this.FaxColumn.Caption = @"Fax";
            //DescriptionColumn
            this.DescriptionColumn.Caption = @"Description";
            //IsPrimaryAddressColumn
            this.IsPrimaryAddressColumn.Caption = @"IsPrimaryAddress";
            //IsAirWaybillColumn
            this.IsAirWaybillColumn.Caption = @"IsAirWaybill";
            //IsInvoiceColumn
            this.IsInvoiceColumn.Caption = @"IsInvoice";
            //IsWarehouseColumn
            this.IsWarehouseColumn.Caption = @"IsWarehouse";
            //IsConsigneeColumn
            this.IsConsigneeColumn.Caption = @"IsConsignee";
            //IsShipperColumn
            this.IsShipperColumn.Caption = @"IsShipper";
            //IsCollectionColumn
            this.IsCollectionColumn.Caption = @"IsCollection";
            //IsDeliveryColumn
            this.IsDeliveryColumn.Caption = @"IsDelivery";
            //IsCustomerColumn
            this.IsCustomerColumn.Caption = @"IsCustomer";
            //IsAirlineMessagingColumn
            this.IsAirlineMessagingColumn.Caption = @"IsAirlineMessaging";
            //IsOceanDocumentationColumn
            this.IsOceanDocumentationColumn.Caption = @"IsOceanDocumentation";
            //SearchHashColumn
            this.SearchHashColumn.Caption = @"SearchHash";
            //RowVersionColumn
            this.RowVersionColumn.Caption = @"RowVersion";
            //TraderIdentifierColumn
            this.TraderIdentifierColumn.Caption = @"TraderIdentifier";
            //ContactNameColumn
            this.ContactNameColumn.Caption = @"ContactName";
            //EmailColumn
            this.EmailColumn.Caption = @"Email";
        }
    }
}

#pragma warning restore 1591
