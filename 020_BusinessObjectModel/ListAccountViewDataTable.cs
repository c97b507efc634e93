/*
 * Typed ADO.NET table for account list rows read from the Crm.ListAccountView source. The table
 * builds ListAccountView rows, exposes each of its 33 columns through a property that looks the
 * DataColumn up by name on first read and caches it in a private field, and describes how source
 * columns map onto table columns. The getters, CreateTableMappingInfo and InitColumnProperties all
 * use the same literal column names, so a name must change in all three places together.
 * InitColumnProperties reads every column property, which also fills every cached field as a side
 * effect.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region ListAccountViewDataTable

    /// <summary>
    /// A generated typed table for ListAccountView found in the Sequoia persistent datamodel
    /// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class ListAccountViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {

        #region Constructors
        /// <summary>
        /// Constructs a new <see cref="ListAccountViewDataTable"/>.
		/// </summary>
        public ListAccountViewDataTable() : base()
		{
		}
		
		/// <exclude />
		protected ListAccountViewDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
			base(pInfo, pContext)
		{
		}
        #endregion // Constructors

		/// <exclude />
		protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
		{		
			// DataTable calls this whenever it creates a row, so every row in this table is a
			// ListAccountView; it must name the same class as GetRowType below, or casts of rows
			// to the typed row class would fail.
			return new ListAccountView(pRowBuilder);
		}
        
		
		/// <exclude />
		protected override Type GetRowType()
		{
			// Reports the row class to DataTable; it is the same class NewRowFromBuilder
			// constructs.
			return typeof(ListAccountView);
		}

        
		/// <exclude />
		public override string DataSourceKeyName
        {
			// Returns the same literal for every instance, so all ListAccountViewDataTable objects
			// report one fixed key name.
			get { return @"default";}
        }

		
        /// <summary>
        /// Provides access to the schema for the <see cref="AccountID "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn AccountIDColumn
        {
            // Lazy lookup: the first read resolves the column by name through GetColumn and stores
            // it, and later reads return the stored object without another lookup. Example:
            // reading AccountIDColumn twice calls GetColumn("AccountID", true) once, provided the
            // first call returned a non-null column.
            get
            {
                // A null field means either the column was never looked up or the previous lookup
                // returned null; in both cases the lookup runs again, so a null result is never
                // cached.
                if (this.mAccountIDColumn != null)
                    return this.mAccountIDColumn;
                // This string must equal the table-side name given for AccountID in
                // CreateTableMappingInfo, or the getter and the mapping refer to different
                // columns.
                this.mAccountIDColumn = this.GetColumn("AccountID", true);
                return this.mAccountIDColumn;
            }
        }
        /// <summary>
        /// Backing cache for AccountIDColumn, written only by that getter and never reset here, so
        /// once set it keeps returning the same DataColumn object.
        /// </summary>
        private DataColumn mAccountIDColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ShortCode "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ShortCodeColumn
        {
            // Same cache-on-first-read pattern as AccountIDColumn, keyed by the name "ShortCode".
            get
            {
                if (this.mShortCodeColumn != null)
                    return this.mShortCodeColumn;
                this.mShortCodeColumn = this.GetColumn("ShortCode", true);
                return this.mShortCodeColumn;
            }
        }
        /// <summary>
        /// Cache for ShortCodeColumn; stays null until the first successful lookup.
        /// </summary>
        private DataColumn mShortCodeColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="Name "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn NameColumn
        {
            // Resolves the row column called "Name"; this is a column of the table, not the
            // table's own name.
            get
            {
                if (this.mNameColumn != null)
                    return this.mNameColumn;
                this.mNameColumn = this.GetColumn("Name", true);
                return this.mNameColumn;
            }
        }
        private DataColumn mNameColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="AccountNumber "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn AccountNumberColumn
        {
            // First read resolves "AccountNumber"; any later read returns the cached column
            // directly.
            get
            {
                if (this.mAccountNumberColumn != null)
                    return this.mAccountNumberColumn;
                this.mAccountNumberColumn = this.GetColumn("AccountNumber", true);
                return this.mAccountNumberColumn;
            }
        }
        private DataColumn mAccountNumberColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsActive "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsActiveColumn
        {
            // Lazily resolves "IsActive", matching its mapping pair and caption.
            get
            {
                if (this.mIsActiveColumn != null)
                    return this.mIsActiveColumn;
                this.mIsActiveColumn = this.GetColumn("IsActive", true);
                return this.mIsActiveColumn;
            }
        }
        private DataColumn mIsActiveColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="CreatedBy "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn CreatedByColumn
        {
            // Lazily resolves "CreatedBy"; the name is shared with the mapping pair and the
            // caption.
            get
            {
                if (this.mCreatedByColumn != null)
                    return this.mCreatedByColumn;
                this.mCreatedByColumn = this.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        private DataColumn mCreatedByColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="CreatedOn "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn CreatedOnColumn
        {
            // Lazily resolves "CreatedOn", cached after the first non-null lookup.
            get
            {
                if (this.mCreatedOnColumn != null)
                    return this.mCreatedOnColumn;
                this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        private DataColumn mCreatedOnColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ModifiedBy "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ModifiedByColumn
        {
            // Lazily resolves "ModifiedBy"; a null lookup is retried on the next read.
            get
            {
                if (this.mModifiedByColumn != null)
                    return this.mModifiedByColumn;
                this.mModifiedByColumn = this.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        private DataColumn mModifiedByColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ModifiedOn "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ModifiedOnColumn
        {
            // Lazily resolves "ModifiedOn", following the same pattern as every other column
            // property here.
            get
            {
                if (this.mModifiedOnColumn != null)
                    return this.mModifiedOnColumn;
                this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        private DataColumn mModifiedOnColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="Eori "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn EoriColumn
        {
            // Lazily resolves "Eori"; the spelling must stay identical in the mapping list and
            // caption list.
            get
            {
                if (this.mEoriColumn != null)
                    return this.mEoriColumn;
                this.mEoriColumn = this.GetColumn("Eori", true);
                return this.mEoriColumn;
            }
        }
        private DataColumn mEoriColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="Fax "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn FaxColumn
        {
            // Lazily resolves "Fax" and caches the result in mFaxColumn.
            get
            {
                if (this.mFaxColumn != null)
                    return this.mFaxColumn;
                this.mFaxColumn = this.GetColumn("Fax", true);
                return this.mFaxColumn;
            }
        }
        private DataColumn mFaxColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainPhone "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainPhoneColumn
        {
            // Lazily resolves "MainPhone" and caches the result in mMainPhoneColumn.
            get
            {
                if (this.mMainPhoneColumn != null)
                    return this.mMainPhoneColumn;
                this.mMainPhoneColumn = this.GetColumn("MainPhone", true);
                return this.mMainPhoneColumn;
            }
        }
        private DataColumn mMainPhoneColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="Website "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn WebsiteColumn
        {
            // Lazily resolves "Website" and caches the result in mWebsiteColumn.
            get
            {
                if (this.mWebsiteColumn != null)
                    return this.mWebsiteColumn;
                this.mWebsiteColumn = this.GetColumn("Website", true);
                return this.mWebsiteColumn;
            }
        }
        private DataColumn mWebsiteColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsCustomer "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsCustomerColumn
        {
            // Lazily resolves "IsCustomer"; one of several flag-like columns looked up the same
            // way.
            get
            {
                if (this.mIsCustomerColumn != null)
                    return this.mIsCustomerColumn;
                this.mIsCustomerColumn = this.GetColumn("IsCustomer", true);
                return this.mIsCustomerColumn;
            }
        }
        private DataColumn mIsCustomerColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsSupplier "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsSupplierColumn
        {
            // Lazily resolves "IsSupplier", cached after first successful read.
            get
            {
                if (this.mIsSupplierColumn != null)
                    return this.mIsSupplierColumn;
                this.mIsSupplierColumn = this.GetColumn("IsSupplier", true);
                return this.mIsSupplierColumn;
            }
        }
        private DataColumn mIsSupplierColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsProspect "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsProspectColumn
        {
            // Lazily resolves "IsProspect", cached after first successful read.
            get
            {
                if (this.mIsProspectColumn != null)
                    return this.mIsProspectColumn;
                this.mIsProspectColumn = this.GetColumn("IsProspect", true);
                return this.mIsProspectColumn;
            }
        }
        private DataColumn mIsProspectColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsSingleUse "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsSingleUseColumn
        {
            // Lazily resolves "IsSingleUse", cached after first successful read.
            get
            {
                if (this.mIsSingleUseColumn != null)
                    return this.mIsSingleUseColumn;
                this.mIsSingleUseColumn = this.GetColumn("IsSingleUse", true);
                return this.mIsSingleUseColumn;
            }
        }
        private DataColumn mIsSingleUseColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="CountryID "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn CountryIDColumn
        {
            // Lazily resolves "CountryID"; unlike the row class file for job types, no relation
            // property is built on it in this table.
            get
            {
                if (this.mCountryIDColumn != null)
                    return this.mCountryIDColumn;
                this.mCountryIDColumn = this.GetColumn("CountryID", true);
                return this.mCountryIDColumn;
            }
        }
        private DataColumn mCountryIDColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="IsDeleted "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn IsDeletedColumn
        {
            // Lazily resolves "IsDeleted"; this table only exposes the column and applies no
            // filtering on it.
            get
            {
                if (this.mIsDeletedColumn != null)
                    return this.mIsDeletedColumn;
                this.mIsDeletedColumn = this.GetColumn("IsDeleted", true);
                return this.mIsDeletedColumn;
            }
        }
        private DataColumn mIsDeletedColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactTitle "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactTitleColumn
        {
            // Lazily resolves "ContactTitle", first of the six contact columns that share this
            // pattern.
            get
            {
                if (this.mContactTitleColumn != null)
                    return this.mContactTitleColumn;
                this.mContactTitleColumn = this.GetColumn("ContactTitle", true);
                return this.mContactTitleColumn;
            }
        }
        private DataColumn mContactTitleColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactFirstName "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactFirstNameColumn
        {
            // Lazily resolves "ContactFirstName" and caches it.
            get
            {
                if (this.mContactFirstNameColumn != null)
                    return this.mContactFirstNameColumn;
                this.mContactFirstNameColumn = this.GetColumn("ContactFirstName", true);
                return this.mContactFirstNameColumn;
            }
        }
        private DataColumn mContactFirstNameColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactLastName "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactLastNameColumn
        {
            // Lazily resolves "ContactLastName" and caches it.
            get
            {
                if (this.mContactLastNameColumn != null)
                    return this.mContactLastNameColumn;
                this.mContactLastNameColumn = this.GetColumn("ContactLastName", true);
                return this.mContactLastNameColumn;
            }
        }
        private DataColumn mContactLastNameColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactEmail "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactEmailColumn
        {
            // Lazily resolves "ContactEmail" and caches it.
            get
            {
                if (this.mContactEmailColumn != null)
                    return this.mContactEmailColumn;
                this.mContactEmailColumn = this.GetColumn("ContactEmail", true);
                return this.mContactEmailColumn;
            }
        }
        private DataColumn mContactEmailColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactPosition "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactPositionColumn
        {
            // Lazily resolves "ContactPosition" and caches it.
            get
            {
                if (this.mContactPositionColumn != null)
                    return this.mContactPositionColumn;
                this.mContactPositionColumn = this.GetColumn("ContactPosition", true);
                return this.mContactPositionColumn;
            }
        }
        private DataColumn mContactPositionColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="ContactTelephone "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn ContactTelephoneColumn
        {
            // Lazily resolves "ContactTelephone", last of the contact columns.
            get
            {
                if (this.mContactTelephoneColumn != null)
                    return this.mContactTelephoneColumn;
                this.mContactTelephoneColumn = this.GetColumn("ContactTelephone", true);
                return this.mContactTelephoneColumn;
            }
        }
        private DataColumn mContactTelephoneColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressStreet1 "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressStreet1Column
        {
            // Lazily resolves "MainAddressStreet1", first of the seven main-address columns.
            get
            {
                if (this.mMainAddressStreet1Column != null)
                    return this.mMainAddressStreet1Column;
                this.mMainAddressStreet1Column = this.GetColumn("MainAddressStreet1", true);
                return this.mMainAddressStreet1Column;
            }
        }
        private DataColumn mMainAddressStreet1Column;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressStreet2 "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressStreet2Column
        {
            // Lazily resolves "MainAddressStreet2"; each street line has its own column and cache
            // field.
            get
            {
                if (this.mMainAddressStreet2Column != null)
                    return this.mMainAddressStreet2Column;
                this.mMainAddressStreet2Column = this.GetColumn("MainAddressStreet2", true);
                return this.mMainAddressStreet2Column;
            }
        }
        private DataColumn mMainAddressStreet2Column;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressStreet3 "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressStreet3Column
        {
            // Lazily resolves "MainAddressStreet3" and caches it.
            get
            {
                if (this.mMainAddressStreet3Column != null)
                    return this.mMainAddressStreet3Column;
                this.mMainAddressStreet3Column = this.GetColumn("MainAddressStreet3", true);
                return this.mMainAddressStreet3Column;
            }
        }
        private DataColumn mMainAddressStreet3Column;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressCity "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressCityColumn
        {
            // Lazily resolves "MainAddressCity" and caches it.
            get
            {
                if (this.mMainAddressCityColumn != null)
                    return this.mMainAddressCityColumn;
                this.mMainAddressCityColumn = this.GetColumn("MainAddressCity", true);
                return this.mMainAddressCityColumn;
            }
        }
        private DataColumn mMainAddressCityColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressState "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressStateColumn
        {
            // Lazily resolves "MainAddressState" and caches it.
            get
            {
                if (this.mMainAddressStateColumn != null)
                    return this.mMainAddressStateColumn;
                this.mMainAddressStateColumn = this.GetColumn("MainAddressState", true);
                return this.mMainAddressStateColumn;
            }
        }
        private DataColumn mMainAddressStateColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressPostCode "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressPostCodeColumn
        {
            // Lazily resolves "MainAddressPostCode" and caches it.
            get
            {
                if (this.mMainAddressPostCodeColumn != null)
                    return this.mMainAddressPostCodeColumn;
                this.mMainAddressPostCodeColumn = this.GetColumn("MainAddressPostCode", true);
                return this.mMainAddressPostCodeColumn;
            }
        }
        private DataColumn mMainAddressPostCodeColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="MainAddressCountryName "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn MainAddressCountryNameColumn
        {
            // Lazily resolves "MainAddressCountryName", a text column separate from
            // CountryIDColumn.
            get
            {
                if (this.mMainAddressCountryNameColumn != null)
                    return this.mMainAddressCountryNameColumn;
                this.mMainAddressCountryNameColumn = this.GetColumn("MainAddressCountryName", true);
                return this.mMainAddressCountryNameColumn;
            }
        }
        private DataColumn mMainAddressCountryNameColumn;

        /// <summary>
        /// Provides access to the schema for the <see cref="AccountTypes "/> column.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Data.DataColumn AccountTypesColumn
        {
            // Lazily resolves "AccountTypes", the last of the 33 column properties.
            get
            {
                if (this.mAccountTypesColumn != null)
                    return this.mAccountTypesColumn;
                this.mAccountTypesColumn = this.GetColumn("AccountTypes", true);
                return this.mAccountTypesColumn;
            }
        }
        private DataColumn mAccountTypesColumn;

        /// <exclude />
        protected override TableMappingInfo CreateTableMappingInfo()
        {
			// Creates a new mapping object tied to this table on each call and hands it back; this
			// method keeps no reference to it.
			RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            // Owner and table name together identify the source as Crm.ListAccountView.
            tableMapping.SourceOwnerName = "Crm";
			tableMapping.SourceTableName = "ListAccountView";
			tableMapping.ConcurrencyColumnName = "";
			tableMapping.SourceColumnNames = "*";

            // The ADO.NET DataTableMapping held by the mapping object; each entry in its
            // ColumnMappings pairs a source column name with a DataTable column name.
            DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
            // Clearing first means the collection ends holding exactly the 33 pairs below,
            // whatever it contained before this call.
            columnMappings.Clear();
            // Every pair maps a name to itself, so source and table column names are identical,
            // which the getter strings above rely on. Example: source column "AccountID" fills the
            // table column that AccountIDColumn fetches by "AccountID".
            columnMappings.Add("AccountID", "AccountID");
            columnMappings.Add("ShortCode", "ShortCode");
            columnMappings.Add("Name", "Name");
            columnMappings.Add("AccountNumber", "AccountNumber");
            columnMappings.Add("IsActive", "IsActive");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("Eori", "Eori");
            columnMappings.Add("Fax", "Fax");
            columnMappings.Add("MainPhone", "MainPhone");
            columnMappings.Add("Website", "Website");
            columnMappings.Add("IsCustomer", "IsCustomer");
            columnMappings.Add("IsSupplier", "IsSupplier");
            columnMappings.Add("IsProspect", "IsProspect");
            columnMappings.Add("IsSingleUse", "IsSingleUse");
            columnMappings.Add("CountryID", "CountryID");
            columnMappings.Add("IsDeleted", "IsDeleted");
            columnMappings.Add("ContactTitle", "ContactTitle");
            columnMappings.Add("ContactFirstName", "ContactFirstName");
            columnMappings.Add("ContactLastName", "ContactLastName");
            columnMappings.Add("ContactEmail", "ContactEmail");
            columnMappings.Add("ContactPosition", "ContactPosition");
            columnMappings.Add("ContactTelephone", "ContactTelephone");
            columnMappings.Add("MainAddressStreet1", "MainAddressStreet1");
            columnMappings.Add("MainAddressStreet2", "MainAddressStreet2");
            columnMappings.Add("MainAddressStreet3", "MainAddressStreet3");
            columnMappings.Add("MainAddressCity", "MainAddressCity");
            columnMappings.Add("MainAddressState", "MainAddressState");
            columnMappings.Add("MainAddressPostCode", "MainAddressPostCode");
            columnMappings.Add("MainAddressCountryName", "MainAddressCountryName");
            // Last of 33 pairs, one per column property; adding a column property needs a matching
            // pair here and a caption line in InitColumnProperties.
            columnMappings.Add("AccountTypes", "AccountTypes");

            return tableMapping;
        }

        /// <exclude />
        protected override void UpdateTableMappingInfo()
        {

            // Adds no steps of its own beyond the base implementation.
            base.UpdateTableMappingInfo();
        }

        /// <exclude />
        public override void InitColumnProperties()
        {
			// The base runs first, so the captions set below are applied after it and are the ones
			// these columns end up with.
			base.InitColumnProperties();
			
			// Each caption equals the column name. Reading each property here also triggers its
			// lazy lookup, so after this method every cache field has been looked up once; if any
			// lookup yields null, the caption assignment throws NullReferenceException and the
			// remaining captions are not set.
			this.AccountIDColumn.Caption = "AccountID";
            this.ShortCodeColumn.Caption = "ShortCode";
            this.NameColumn.Caption = "Name";
            this.AccountNumberColumn.Caption = "AccountNumber";
            this.IsActiveColumn.Caption = "IsActive";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.EoriColumn.Caption = "Eori";
            this.FaxColumn.Caption = "Fax";
            this.MainPhoneColumn.Caption = "MainPhone";
            this.WebsiteColumn.Caption = "Website";
            this.IsCustomerColumn.Caption = "IsCustomer";
            this.IsSupplierColumn.Caption = "IsSupplier";
            this.IsProspectColumn.Caption = "IsProspect";
            this.IsSingleUseColumn.Caption = "IsSingleUse";
            this.CountryIDColumn.Caption = "CountryID";
            this.IsDeletedColumn.Caption = "IsDeleted";
            this.ContactTitleColumn.Caption = "ContactTitle";
            this.ContactFirstNameColumn.Caption = "ContactFirstName";
            this.ContactLastNameColumn.Caption = "ContactLastName";
            this.ContactEmailColumn.Caption = "ContactEmail";
            this.ContactPositionColumn.Caption = "ContactPosition";
            this.ContactTelephoneColumn.Caption = "ContactTelephone";
            this.MainAddressStreet1Column.Caption = "MainAddressStreet1";
            this.MainAddressStreet2Column.Caption = "MainAddressStreet2";
            this.MainAddressStreet3Column.Caption = "MainAddressStreet3";
            this.MainAddressCityColumn.Caption = "MainAddressCity";
            this.MainAddressStateColumn.Caption = "MainAddressState";
            this.MainAddressPostCodeColumn.Caption = "MainAddressPostCode";
            this.MainAddressCountryNameColumn.Caption = "MainAddressCountryName";
            // Last of 33 caption assignments, in the same order as the mapping pairs.
            this.AccountTypesColumn.Caption = "AccountTypes";
        }
    }

    #endregion
}
