namespace CYRETIX.Sequoia.SecurityObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
	/// <summary>
	/// Represents a strongly typed in-memory cache of <see cref="Site"/> data objects.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class SiteDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		#region Instance Fields
	    private DataColumn mSiteIDColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mAddressIDColumn;
		private DataColumn mSiteNameColumn;
		private DataColumn mIsActiveColumn;
		private DataColumn mPhoneColumn;
		private DataColumn mFaxColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mReferenceCodeColumn;
		private DataColumn mBranchSuffixColumn;
		private DataColumn mUseSiteAddressInDeclarationsColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		#endregion
		
	    #region Instance Constructors
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SiteDataTable()
            : base()
        {
        }
        /// <summary>
        /// Intended for internal use only. Constructs a new instances with a <see cref="System.Runtime.Serialization.SerializationInfo" /> and <see cref="System.Runtime.Serialization.StreamingContext" />.
        /// </summary>
        /// <param name="pInfo"><para> The <see cref="System.Runtime.Serialization.SerializationInfo" /> to populate with data. </para></param>
        /// <param name="pContext"><para> The destination (see <see cref="System.Runtime.Serialization.StreamingContext" />) for this deserialization.</para></param>
        protected SiteDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }
        #endregion

	    #region Instance Methods
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new Site(pRowBuilder);
        }

	    protected override Type GetRowType()
        {
            return typeof(Site);
        }
        /// <summary>
        /// Gets the <see cref="string" /> client-side key for the data source for this <see cref="DataTable" />.
        /// </summary>
        /// <value>A <see cref="string" /> with the client-side key for the data source for this <see cref="DataTable" />.</value>
        public override string DataSourceKeyName
        {
            get
            {
                return @"default";
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.SiteID" /> column.
        /// </summary>
	    public DataColumn SiteIDColumn
        {
            get
            {
                if (mSiteIDColumn != null) return mSiteIDColumn;
                mSiteIDColumn = GetColumn(@"SiteID", true);
                return mSiteIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.OrganisationID" /> column.
        /// </summary>
	    public DataColumn OrganisationIDColumn
        {
            get
            {
                if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
                mOrganisationIDColumn = GetColumn(@"OrganisationID", true);
                return mOrganisationIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.AddressID" /> column.
        /// </summary>
	    public DataColumn AddressIDColumn
        {
            get
            {
                if (mAddressIDColumn != null) return mAddressIDColumn;
                mAddressIDColumn = GetColumn(@"AddressID", true);
                return mAddressIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.SiteName" /> column.
        /// </summary>
	    public DataColumn SiteNameColumn
        {
            get
            {
                if (mSiteNameColumn != null) return mSiteNameColumn;
                mSiteNameColumn = GetColumn(@"SiteName", true);
                return mSiteNameColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.IsActive" /> column.
        /// </summary>
	    public DataColumn IsActiveColumn
        {
            get
            {
                if (mIsActiveColumn != null) return mIsActiveColumn;
                mIsActiveColumn = GetColumn(@"IsActive", true);
                return mIsActiveColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.Phone" /> column.
        /// </summary>
	    public DataColumn PhoneColumn
        {
            get
            {
                if (mPhoneColumn != null) return mPhoneColumn;
                mPhoneColumn = GetColumn(@"Phone", true);
                return mPhoneColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.Fax" /> column.
        /// </summary>
	    public DataColumn FaxColumn
        {
            get
            {
                if (mFaxColumn != null) return mFaxColumn;
                mFaxColumn = GetColumn(@"Fax", true);
                return mFaxColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.Description" /> column.
        /// </summary>
	    public DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = GetColumn(@"Description", true);
                return mDescriptionColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.ReferenceCode" /> column.
        /// </summary>
	    public DataColumn ReferenceCodeColumn
        {
            get
            {
                if (mReferenceCodeColumn != null) return mReferenceCodeColumn;
                mReferenceCodeColumn = GetColumn(@"ReferenceCode", true);
                return mReferenceCodeColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.BranchSuffix" /> column.
        /// </summary>
	    public DataColumn BranchSuffixColumn
        {
            get
            {
                if (mBranchSuffixColumn != null) return mBranchSuffixColumn;
                mBranchSuffixColumn = GetColumn(@"BranchSuffix", true);
                return mBranchSuffixColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.UseSiteAddressInDeclarations" /> column.
        /// </summary>
	    public DataColumn UseSiteAddressInDeclarationsColumn
        {
            get
            {
                if (mUseSiteAddressInDeclarationsColumn != null) return mUseSiteAddressInDeclarationsColumn;
                mUseSiteAddressInDeclarationsColumn = GetColumn(@"UseSiteAddressInDeclarations", true);
                return mUseSiteAddressInDeclarationsColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.CreatedOn" /> column.
        /// </summary>
	    public DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn(@"CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.CreatedBy" /> column.
        /// </summary>
	    public DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn = GetColumn(@"CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.ModifiedOn" /> column.
        /// </summary>
	    public DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn(@"ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.ModifiedBy" /> column.
        /// </summary>
	    public DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn = GetColumn(@"ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="Site.RowVersion" /> column.
        /// </summary>
	    public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn(@"RowVersion", true);
                return mRowVersionColumn;
            }
        }
        /// <summary>
        /// This method is called to create the <see cref="TableMappingInfo" /> for this class. This mapping specifies how the columns in this <see cref="EntityTable" /> map to a data source.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
		    var tableMappingInfo = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = @"System",
                SourceTableName = @"Site",
            };
            tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
            tableMappingInfo.SourceColumnNames = "*";
            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
		    columnMappings.Clear();
			columnMappings.Add(@"SiteID", @"SiteID");
			columnMappings.Add(@"OrganisationID", @"OrganisationID");
			columnMappings.Add(@"AddressID", @"AddressID");
			columnMappings.Add(@"SiteName", @"SiteName");
			columnMappings.Add(@"IsActive", @"IsActive");
			columnMappings.Add(@"Phone", @"Phone");
			columnMappings.Add(@"Fax", @"Fax");
			columnMappings.Add(@"Description", @"Description");
			columnMappings.Add(@"ReferenceCode", @"ReferenceCode");
			columnMappings.Add(@"BranchSuffix", @"BranchSuffix");
			columnMappings.Add(@"UseSiteAddressInDeclarations", @"UseSiteAddressInDeclarations");
			columnMappings.Add(@"CreatedOn", @"CreatedOn");
			columnMappings.Add(@"CreatedBy", @"CreatedBy");
			columnMappings.Add(@"ModifiedOn", @"ModifiedOn");
			columnMappings.Add(@"ModifiedBy", @"ModifiedBy");
			columnMappings.Add(@"RowVersion", @"RowVersion");
		    return tableMappingInfo;
        }

		protected override void UpdateTableMappingInfo()
		{
		    base.UpdateTableMappingInfo();
		}
		public override void InitColumnProperties()
        {
		    base.InitColumnProperties();
            SiteIDColumn.Caption = "SiteID";
		    OrganisationIDColumn.Caption = "OrganisationID";
            AddressIDColumn.Caption = "AddressID";
            SiteNameColumn.Caption = "SiteName";
            IsActiveColumn.Caption = "IsActive";
            PhoneColumn.Caption = "Phone";
            FaxColumn.Caption = "Fax";
            DescriptionColumn.Caption = "Description";
            ReferenceCodeColumn.Caption = "ReferenceCode";
            BranchSuffixColumn.Caption = "BranchSuffix";
            UseSiteAddressInDeclarationsColumn.Caption = "UseSiteAddressInDeclarations";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }

		#endregion		
	}
}
