using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;

// FensaFen namespaces
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  #region UserDataTable
  /// <remarks>
  /// This is the generic typed version of the <see cref='FensaFen.Persistence.EntityTable'/>. 
  /// It contains column information for <see cref='User'/> instances.
  /// </remarks>
  [Serializable]
  [BindingBrowsable( false )]
  public class UserDataTable : CyretixBusinessObjectDataTable, IRdbTable
  {
    #region Fields
    private DataColumn mUserIDColumn;
    private DataColumn mOrganisationIDColumn;
    private DataColumn mTeamIDColumn;
    private DataColumn mSiteIDColumn;
    private DataColumn mUserNameColumn;
    private DataColumn mFullNameColumn;
    private DataColumn mSaltColumn;
    private DataColumn mIsActiveColumn;
    private DataColumn mDomainNameColumn;
    private DataColumn mIsActiveDirectoryUserColumn;
    private DataColumn mExtentionColumn;
    private DataColumn mMobilePhoneColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mEmailAddressColumn;
    private DataColumn mWindowsSIDColumn;
    private DataColumn mAllowImpersonationColumn;
    private DataColumn mExternalIdColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mUniqueExternalIdColumn;
    private DataColumn mUserPrincipalNameColumn;
    #endregion // Fields

    #region Constructors
    /// <summary>
    /// Creates a new instance of the <see cref="UserDataTable"/>
    /// class with no arguments.
    /// </summary>
    public UserDataTable()
    : base() { }

    /// <summary>
    /// Creates a new instance of the <see cref="UserDataTable"/>
    /// class with serialized data.
    /// </summary>
    /// <param name="pInfo">Serialization information.</param>
    /// <param name="pContext">Streaming context.</param>
    protected UserDataTable( SerializationInfo pInfo, StreamingContext pContext )
      : base( pInfo, pContext ) { }
    #endregion // Constructors

    #region Public Methods
    #region Row Factory
    /// <summary>
    /// Appropriately instantiates the next generated concrete EntityRow.
    /// </summary>
    /// <param name="pRowBuilder">
    /// <see cref="System.Data.DataRowBuilder"/> that is used to build a new row.
    /// </param>
    /// <returns>
    /// A new concrete instance of the EntityRow for this table.
    /// </returns>
    /// <remarks>
    /// This overridden version of the <see cref='EntityTable.NewRowFromBuilder'/>
    /// returns a new <see cref='User'/> to the framework.
    /// </remarks>
    protected override DataRow NewRowFromBuilder( DataRowBuilder pRowBuilder )
    {
      return new User( pRowBuilder );
    }

    /// <summary>
    /// Return's this table's <see cref="Type"/> for the sole purpose
    /// of avoiding the overhead of repeatedly using reflection to determine
    /// its type.  Subclasses of <see cref="EntityTable"/> must override
    /// this method to invoke <c>typeof(this class)</c> (duh) as opposed
    /// to having this base class method do it because then the .NET
    /// framework would look up the type for this base class and
    /// not the <see cref="User"/> version being used.
    /// </summary>
    /// <returns>An appropriate <see cref="System.Type"/>.</returns>
    protected override Type GetRowType()
    {
      return typeof( User );
    }
    #endregion Row Factory

    #region Unmapped Property Accessors
    /// <summary>
    /// Rdb data source name (not a real column).
    /// </summary>
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    #endregion Unmapped Property Accessors

    #region Column Property Accessors
    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// UserID column.
    /// </summary>
    /// <value>
    /// Returns <c>UserID</c> column populated with <see cref="System.Int32"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>UserID</c> for the Rdb data source or it
    /// maps to member <c>"UserID"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn UserIDColumn
    {
      get 
      {
        if (mUserIDColumn != null) return mUserIDColumn;
        mUserIDColumn = this.GetColumn("UserID", true);
        return mUserIDColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// OrganisationID column.
    /// </summary>
    /// <value>
    /// Returns <c>OrganisationID</c> column populated with <see cref="System.Int32"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>OrganisationID</c> for the Rdb data source or it
    /// maps to member <c>"OrganisationID"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn OrganisationIDColumn
    {
      get 
      {
        if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
        mOrganisationIDColumn = this.GetColumn("OrganisationID", true);
        return mOrganisationIDColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// TeamID column.
    /// </summary>
    /// <value>
    /// Returns <c>TeamID</c> column populated with <see cref="System.Int32"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>TeamID</c> for the Rdb data source or it
    /// maps to member <c>"TeamID"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn TeamIDColumn
    {
      get 
      {
        if (mTeamIDColumn != null) return mTeamIDColumn;
        mTeamIDColumn = this.GetColumn("TeamID", true);
        return mTeamIDColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// SiteID column.
    /// </summary>
    /// <value>
    /// Returns <c>SiteID</c> column populated with <see cref="System.Int32"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>SiteID</c> for the Rdb data source or it
    /// maps to member <c>"SiteID"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn SiteIDColumn
    {
      get 
      {
        if (mSiteIDColumn != null) return mSiteIDColumn;
        mSiteIDColumn = this.GetColumn("SiteID", true);
        return mSiteIDColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// UserName column.
    /// </summary>
    /// <value>
    /// Returns <c>UserName</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>UserName</c> for the Rdb data source or it
    /// maps to member <c>"UserName"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn UserNameColumn
    {
      get 
      {
        if (mUserNameColumn != null) return mUserNameColumn;
        mUserNameColumn = this.GetColumn("UserName", true);
        return mUserNameColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// FullName column.
    /// </summary>
    /// <value>
    /// Returns <c>FullName</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>FullName</c> for the Rdb data source or it
    /// maps to member <c>"FullName"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn FullNameColumn
    {
      get 
      {
        if (mFullNameColumn != null) return mFullNameColumn;
        mFullNameColumn = this.GetColumn("FullName", true);
        return mFullNameColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// Salt column.
    /// </summary>
    /// <value>
    /// Returns <c>Salt</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>Salt</c> for the Rdb data source or it
    /// maps to member <c>"Salt"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn SaltColumn
    {
      get 
      {
        if (mSaltColumn != null) return mSaltColumn;
        mSaltColumn = this.GetColumn("Salt", true);
        return mSaltColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// IsActive column.
    /// </summary>
    /// <value>
    /// Returns <c>IsActive</c> column populated with <see cref="System.Boolean"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>IsActive</c> for the Rdb data source or it
    /// maps to member <c>"IsActive"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn IsActiveColumn
    {
      get 
      {
        if (mIsActiveColumn != null) return mIsActiveColumn;
        mIsActiveColumn = this.GetColumn("IsActive", true);
        return mIsActiveColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// DomainName column.
    /// </summary>
    /// <value>
    /// Returns <c>DomainName</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>DomainName</c> for the Rdb data source or it
    /// maps to member <c>"DomainName"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn DomainNameColumn
    {
      get 
      {
        if (mDomainNameColumn != null) return mDomainNameColumn;
        mDomainNameColumn = this.GetColumn("DomainName", true);
        return mDomainNameColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// IsActiveDirectoryUser column.
    /// </summary>
    /// <value>
    /// Returns <c>IsActiveDirectoryUser</c> column populated with <see cref="System.Boolean"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>IsActiveDirectoryUser</c> for the Rdb data source or it
    /// maps to member <c>"IsActiveDirectoryUser"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn IsActiveDirectoryUserColumn
    {
      get 
      {
        if (mIsActiveDirectoryUserColumn != null) return mIsActiveDirectoryUserColumn;
        mIsActiveDirectoryUserColumn = this.GetColumn("IsActiveDirectoryUser", true);
        return mIsActiveDirectoryUserColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// Extention column.
    /// </summary>
    /// <value>
    /// Returns <c>Extention</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>Extention</c> for the Rdb data source or it
    /// maps to member <c>"Extention"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn ExtentionColumn
    {
      get 
      {
        if (mExtentionColumn != null) return mExtentionColumn;
        mExtentionColumn = this.GetColumn("Extention", true);
        return mExtentionColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// MobilePhone column.
    /// </summary>
    /// <value>
    /// Returns <c>MobilePhone</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>MobilePhone</c> for the Rdb data source or it
    /// maps to member <c>"MobilePhone"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn MobilePhoneColumn
    {
      get 
      {
        if (mMobilePhoneColumn != null) return mMobilePhoneColumn;
        mMobilePhoneColumn = this.GetColumn("MobilePhone", true);
        return mMobilePhoneColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// CreatedOn column.
    /// </summary>
    /// <value>
    /// Returns <c>CreatedOn</c> column populated with <see cref="System.DateTime"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>CreatedOn</c> for the Rdb data source or it
    /// maps to member <c>"CreatedOn"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn CreatedOnColumn
    {
      get 
      {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = this.GetColumn("CreatedOn", true);
        return mCreatedOnColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// CreatedBy column.
    /// </summary>
    /// <value>
    /// Returns <c>CreatedBy</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>CreatedBy</c> for the Rdb data source or it
    /// maps to member <c>"CreatedBy"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn CreatedByColumn
    {
      get 
      {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = this.GetColumn("CreatedBy", true);
        return mCreatedByColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// ModifiedOn column.
    /// </summary>
    /// <value>
    /// Returns <c>ModifiedOn</c> column populated with <see cref="System.DateTime"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>ModifiedOn</c> for the Rdb data source or it
    /// maps to member <c>"ModifiedOn"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn ModifiedOnColumn
    {
      get 
      {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// ModifiedBy column.
    /// </summary>
    /// <value>
    /// Returns <c>ModifiedBy</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>ModifiedBy</c> for the Rdb data source or it
    /// maps to member <c>"ModifiedBy"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn ModifiedByColumn
    {
      get 
      {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = this.GetColumn("ModifiedBy", true);
        return mModifiedByColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// EmailAddress column.
    /// </summary>
    /// <value>
    /// Returns <c>EmailAddress</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>EmailAddress</c> for the Rdb data source or it
    /// maps to member <c>"EmailAddress"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn EmailAddressColumn
    {
      get 
      {
        if (mEmailAddressColumn != null) return mEmailAddressColumn;
        mEmailAddressColumn = this.GetColumn("EmailAddress", true);
        return mEmailAddressColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// WindowsSID column.
    /// </summary>
    /// <value>
    /// Returns <c>WindowsSID</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>WindowsSID</c> for the Rdb data source or it
    /// maps to member <c>"WindowsSID"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn WindowsSIDColumn
    {
      get 
      {
        if (mWindowsSIDColumn != null) return mWindowsSIDColumn;
        mWindowsSIDColumn = this.GetColumn("WindowsSID", true);
        return mWindowsSIDColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// AllowImpersonation column.
    /// </summary>
    /// <value>
    /// Returns <c>AllowImpersonation</c> column populated with <see cref="System.Boolean"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>AllowImpersonation</c> for the Rdb data source or it
    /// maps to member <c>"AllowImpersonation"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn AllowImpersonationColumn
    {
      get 
      {
        if (mAllowImpersonationColumn != null) return mAllowImpersonationColumn;
        mAllowImpersonationColumn = this.GetColumn("AllowImpersonation", true);
        return mAllowImpersonationColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// ExternalId column.
    /// </summary>
    /// <value>
    /// Returns <c>ExternalId</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>ExternalId</c> for the Rdb data source or it
    /// maps to member <c>"ExternalId"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn ExternalIdColumn
    {
      get 
      {
        if (mExternalIdColumn != null) return mExternalIdColumn;
        mExternalIdColumn = this.GetColumn("ExternalId", true);
        return mExternalIdColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// RowVersion column.
    /// </summary>
    /// <value>
    /// Returns <c>RowVersion</c> column populated with <see cref="System.Byte[]"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>RowVersion</c> for the Rdb data source or it
    /// maps to member <c>"RowVersion"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn RowVersionColumn
    {
      get 
      {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = this.GetColumn("RowVersion", true);
        return mRowVersionColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// UniqueExternalId column.
    /// </summary>
    /// <value>
    /// Returns <c>UniqueExternalId</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>UniqueExternalId</c> for the Rdb data source or it
    /// maps to member <c>"UniqueExternalId"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn UniqueExternalIdColumn
    {
      get 
      {
        if (mUniqueExternalIdColumn != null) return mUniqueExternalIdColumn;
        mUniqueExternalIdColumn = this.GetColumn("UniqueExternalId", true);
        return mUniqueExternalIdColumn; 
      }
    }

    /// <summary>
    /// Gets the entity <see cref="System.Data.DataColumn"/> instance corresponding to the 
    /// UserPrincipalName column.
    /// </summary>
    /// <value>
    /// Returns <c>UserPrincipalName</c> column populated with <see cref="System.String"/> values.
    /// </value>
    /// <remarks>
    /// This entity property maps to column <c>UserPrincipalName</c> for the Rdb data source or it
    /// maps to member <c>"UserPrincipalName"</c> for data sources such as in-memory 
    /// or web services.
    /// </remarks>
    public DataColumn UserPrincipalNameColumn
    {
      get 
      {
        if (mUserPrincipalNameColumn != null) return mUserPrincipalNameColumn;
        mUserPrincipalNameColumn = this.GetColumn("UserPrincipalName", true);
        return mUserPrincipalNameColumn; 
      }
    }

    #endregion // Column Property Accessors
    #endregion // Public Methods

    #region Protected Methods

    #region TableMappingInfo Factory
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo lTableMappingInfo = new RdbTableMappingInfo(this);

      lTableMappingInfo.SourceOwnerName = @"System";

      lTableMappingInfo.SourceTableName = @"User";

      lTableMappingInfo.ConcurrencyColumnName = @"RowVersion";

      RdbTableMappingInfo lRdbTableMappingInfo = (RdbTableMappingInfo)(lTableMappingInfo);

      lRdbTableMappingInfo.SourceColumnNames = @"""UserID"", ""OrganisationID"", ""TeamID"", ""SiteID"", ""UserName"", ""FullName"", ""Salt"", ""IsActive"", " +
      @"""DomainName"", ""IsActiveDirectoryUser"", ""Extention"", ""MobilePhone"", ""CreatedOn"", ""CreatedBy"", " +
      @"""ModifiedOn"", ""ModifiedBy"", ""EmailAddress"", ""WindowsSID"", ""AllowImpersonation"", ""External" +
      @"Id"", ""RowVersion"", ""UniqueExternalId"", ""UserPrincipalName"" ";

      DataColumnMappingCollection lColumnMappings = lTableMappingInfo.TableMapping.ColumnMappings;
      lColumnMappings.Clear();
      lColumnMappings.Add(@"UserID", @"UserID");
      lColumnMappings.Add(@"OrganisationID", @"OrganisationID");
      lColumnMappings.Add(@"TeamID", @"TeamID");
      lColumnMappings.Add(@"SiteID", @"SiteID");
      lColumnMappings.Add(@"UserName", @"UserName");
      lColumnMappings.Add(@"FullName", @"FullName");
      lColumnMappings.Add(@"Salt", @"Salt");
      lColumnMappings.Add(@"IsActive", @"IsActive");
      lColumnMappings.Add(@"DomainName", @"DomainName");
      lColumnMappings.Add(@"IsActiveDirectoryUser", @"IsActiveDirectoryUser");
      lColumnMappings.Add(@"Extention", @"Extention");
      lColumnMappings.Add(@"MobilePhone", @"MobilePhone");
      lColumnMappings.Add(@"CreatedOn", @"CreatedOn");
      lColumnMappings.Add(@"CreatedBy", @"CreatedBy");
      lColumnMappings.Add(@"ModifiedOn", @"ModifiedOn");
      lColumnMappings.Add(@"ModifiedBy", @"ModifiedBy");
      lColumnMappings.Add(@"EmailAddress", @"EmailAddress");
      lColumnMappings.Add(@"WindowsSID", @"WindowsSID");
      lColumnMappings.Add(@"AllowImpersonation", @"AllowImpersonation");
      lColumnMappings.Add(@"ExternalId", @"ExternalId");
      lColumnMappings.Add(@"RowVersion", @"RowVersion");
      lColumnMappings.Add(@"UniqueExternalId", @"UniqueExternalId");
      lColumnMappings.Add(@"UserPrincipalName", @"UserPrincipalName");

      return lTableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion TableMappingInfo Factory

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.UserIDColumn.Caption = @"UserID";
      this.OrganisationIDColumn.Caption = @"OrganisationID";
      this.TeamIDColumn.Caption = @"TeamID";
      this.SiteIDColumn.Caption = @"SiteID";
      this.UserNameColumn.Caption = @"UserName";
      this.FullNameColumn.Caption = @"FullName";
      this.SaltColumn.Caption = @"Salt";
      this.IsActiveColumn.Caption = @"IsActive";
      this.DomainNameColumn.Caption = @"DomainName";
      this.IsActiveDirectoryUserColumn.Caption = @"IsActiveDirectoryUser";
      this.ExtentionColumn.Caption = @"Extention";
      this.MobilePhoneColumn.Caption = @"MobilePhone";
      this.CreatedOnColumn.Caption = @"CreatedOn";
      this.CreatedByColumn.Caption = @"CreatedBy";
      this.ModifiedOnColumn.Caption = @"ModifiedOn";
      this.ModifiedByColumn.Caption = @"ModifiedBy";
      this.EmailAddressColumn.Caption = @"EmailAddress";
      this.WindowsSIDColumn.Caption = @"WindowsSID";
      this.AllowImpersonationColumn.Caption = @"AllowImpersonation";
      this.ExternalIdColumn.Caption = @"ExternalId";
      this.RowVersionColumn.Caption = @"RowVersion";
      this.UniqueExternalIdColumn.Caption = @"UniqueExternalId";
      this.UserPrincipalNameColumn.Caption = @"UserPrincipalName";
    }
    #endregion
  }
  #endregion

}
