using System;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	///<summary>
	/// An entity table. 
	///</summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class SecureUserDataTable : EntityTable, IRdbTable
	{
		private System.Data.DataColumn mUserIDColumn;
		private System.Data.DataColumn mOrganisationIDColumn;
		private System.Data.DataColumn mTeamIDColumn;
		private System.Data.DataColumn mSiteIDColumn;
		private System.Data.DataColumn mUserNameColumn;
		private System.Data.DataColumn mFullNameColumn;
		private System.Data.DataColumn mPasswordColumn;
		private System.Data.DataColumn mSaltColumn;
		private System.Data.DataColumn mIsActiveColumn;
		private System.Data.DataColumn mDomainNameColumn;
		private System.Data.DataColumn mIsActiveDirectoryUserColumn;
		private System.Data.DataColumn mExtentionColumn;
		private System.Data.DataColumn mMobilePhoneColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mCreatedByColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mModifiedByColumn;
		private System.Data.DataColumn mEmailAddressColumn;
		private System.Data.DataColumn mWindowsSIDColumn;
		private System.Data.DataColumn mAllowImpersonationColumn;
		private System.Data.DataColumn mExternalIdColumn;
		private System.Data.DataColumn mRowVersionColumn;
		private System.Data.DataColumn mUserPrincipalNameColumn;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the SecureUserDataTable class.
		/// </summary>
		public SecureUserDataTable()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SecureUserDataTable"/> class.
		/// </summary>
		/// <param name="pInfo">The <see cref="System.Runtime.Serialization.SerializationInfo"/> 
		/// instance that holds the serialized object data about the data table.</param>
		/// <param name="pContext">The <see cref="System.Runtime.Serialization.StreamingContext"/> instance
		/// that holds the serialized context information about the data table.</param>
		protected SecureUserDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}
		#endregion
		
		#region Factory Methods 

		///<summary>
		/// Creates a new <see cref="DataRow"/> instance. Called during load processing.
		///</summary>
		///<param name="pRowBuilder">A DataRowBuilder object that returned by DataTable.NewRow method.</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new SecureUser(pRowBuilder);
		}

		/// <summary>
		/// Emits row type for this table.
		/// </summary>
		/// <returns>DataRow type for this table.</returns>
		protected override Type GetRowType()
		{
			return typeof(CYRETIX.Sequoia.BusinessObjectModel.SecureUser);
		}

		#endregion // Factory Methods

		#region DataSource Info Overloads

		/// <summary>
		/// Gets the data source name.
		/// </summary>
		/// <returns>The data source key.</returns>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}
		#endregion // DataSource Info Overloads

		#region Column Accessors

		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'UserID' column
		/// </summary>
		public System.Data.DataColumn UserIDColumn
		{
			get
			{
				if (mUserIDColumn != null) return mUserIDColumn;
				mUserIDColumn = GetColumn("UserID", true);
				return mUserIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'OrganisationID' column
		/// </summary>
		public System.Data.DataColumn OrganisationIDColumn
		{
			get
			{
				if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
				mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'TeamID' column
		/// </summary>
		public System.Data.DataColumn TeamIDColumn
		{
			get
			{
				if (mTeamIDColumn != null) return mTeamIDColumn;
				mTeamIDColumn = GetColumn("TeamID", true);
				return mTeamIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'SiteID' column
		/// </summary>
		public System.Data.DataColumn SiteIDColumn
		{
			get
			{
				if (mSiteIDColumn != null) return mSiteIDColumn;
				mSiteIDColumn = GetColumn("SiteID", true);
				return mSiteIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'UserName' column
		/// </summary>
		public System.Data.DataColumn UserNameColumn
		{
			get
			{
				if (mUserNameColumn != null) return mUserNameColumn;
				mUserNameColumn = GetColumn("UserName", true);
				return mUserNameColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'FullName' column
		/// </summary>
		public System.Data.DataColumn FullNameColumn
		{
			get
			{
				if (mFullNameColumn != null) return mFullNameColumn;
				mFullNameColumn = GetColumn("FullName", true);
				return mFullNameColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'Password' column
		/// </summary>
		public System.Data.DataColumn PasswordColumn
		{
			get
			{
				if (mPasswordColumn != null) return mPasswordColumn;
				mPasswordColumn = GetColumn("Password", true);
				return mPasswordColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'Salt' column
		/// </summary>
		public System.Data.DataColumn SaltColumn
		{
			get
			{
				if (mSaltColumn != null) return mSaltColumn;
				mSaltColumn = GetColumn("Salt", true);
				return mSaltColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'IsActive' column
		/// </summary>
		public System.Data.DataColumn IsActiveColumn
		{
			get
			{
				if (mIsActiveColumn != null) return mIsActiveColumn;
				mIsActiveColumn = GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'DomainName' column
		/// </summary>
		public System.Data.DataColumn DomainNameColumn
		{
			get
			{
				if (mDomainNameColumn != null) return mDomainNameColumn;
				mDomainNameColumn = GetColumn("DomainName", true);
				return mDomainNameColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'IsActiveDirectoryUser' column
		/// </summary>
		public System.Data.DataColumn IsActiveDirectoryUserColumn
		{
			get
			{
				if (mIsActiveDirectoryUserColumn != null) return mIsActiveDirectoryUserColumn;
				mIsActiveDirectoryUserColumn = GetColumn("IsActiveDirectoryUser", true);
				return mIsActiveDirectoryUserColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'Extention' column
		/// </summary>
		public System.Data.DataColumn ExtentionColumn
		{
			get
			{
				if (mExtentionColumn != null) return mExtentionColumn;
				mExtentionColumn = GetColumn("Extention", true);
				return mExtentionColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'MobilePhone' column
		/// </summary>
		public System.Data.DataColumn MobilePhoneColumn
		{
			get
			{
				if (mMobilePhoneColumn != null) return mMobilePhoneColumn;
				mMobilePhoneColumn = GetColumn("MobilePhone", true);
				return mMobilePhoneColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'CreatedOn' column
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn
		{
			get
			{
				if (mCreatedOnColumn != null) return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'CreatedBy' column
		/// </summary>
		public System.Data.DataColumn CreatedByColumn
		{
			get
			{
				if (mCreatedByColumn != null) return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'ModifiedOn' column
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'ModifiedBy' column
		/// </summary>
		public System.Data.DataColumn ModifiedByColumn
		{
			get
			{
				if (mModifiedByColumn != null) return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'EmailAddress' column
		/// </summary>
		public System.Data.DataColumn EmailAddressColumn
		{
			get
			{
				if (mEmailAddressColumn != null) return mEmailAddressColumn;
				mEmailAddressColumn = GetColumn("EmailAddress", true);
				return mEmailAddressColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'WindowsSID' column
		/// </summary>
		public System.Data.DataColumn WindowsSIDColumn
		{
			get
			{
				if (mWindowsSIDColumn != null) return mWindowsSIDColumn;
				mWindowsSIDColumn = GetColumn("WindowsSID", true);
				return mWindowsSIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'AllowImpersonation' column
		/// </summary>
		public System.Data.DataColumn AllowImpersonationColumn
		{
			get
			{
				if (mAllowImpersonationColumn != null) return mAllowImpersonationColumn;
				mAllowImpersonationColumn = GetColumn("AllowImpersonation", true);
				return mAllowImpersonationColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'ExternalId' column
		/// </summary>
		public System.Data.DataColumn ExternalIdColumn
		{
			get
			{
				if (mExternalIdColumn != null) return mExternalIdColumn;
				mExternalIdColumn = GetColumn("ExternalId", true);
				return mExternalIdColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'RowVersion' column
		/// </summary>
		public System.Data.DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> that represents the 'UserPrincipalName' column
		/// </summary>
		public System.Data.DataColumn UserPrincipalNameColumn
		{
			get
			{
				if (mUserPrincipalNameColumn != null) return mUserPrincipalNameColumn;
				mUserPrincipalNameColumn = GetColumn("UserPrincipalName", true);
				return mUserPrincipalNameColumn;
			}
		}
	
		#endregion // end Column Accessors 

		#region CreateTableMappingInfo
		/// <summary>
		/// Returns the <see cref="TableMappingInfo"/> that maps the source table
		/// columns onto the columns of this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = @"System";
			tableMappingInfo.SourceTableName = @"User";
			tableMappingInfo.ConcurrencyColumnName = @"";
			tableMappingInfo.SourceColumnNames = @"*";

			System.Data.Common.DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;

			mappings.Clear();
			mappings.Add("UserID", @"UserID");
			mappings.Add("OrganisationID", @"OrganisationID");
			mappings.Add("TeamID", @"TeamID");
			mappings.Add("SiteID", @"SiteID");
			mappings.Add("UserName", @"UserName");
			mappings.Add("FullName", @"FullName");
			mappings.Add("Password", @"Password");
			mappings.Add("Salt", @"Salt");
			mappings.Add("IsActive", @"IsActive");
			mappings.Add("DomainName", @"DomainName");
			mappings.Add("IsActiveDirectoryUser", @"IsActiveDirectoryUser");
			mappings.Add("Extention", @"Extention");
			mappings.Add("MobilePhone", @"MobilePhone");
			mappings.Add("CreatedOn", @"CreatedOn");
			mappings.Add("CreatedBy", @"CreatedBy");
			mappings.Add("ModifiedOn", @"ModifiedOn");
			mappings.Add("ModifiedBy", @"ModifiedBy");
			mappings.Add("EmailAddress", @"EmailAddress");
			mappings.Add("WindowsSID", @"WindowsSID");
			mappings.Add("AllowImpersonation", @"AllowImpersonation");
			mappings.Add("ExternalId", @"ExternalId");
			mappings.Add("RowVersion", @"RowVersion");
			mappings.Add("UserPrincipalName", @"UserPrincipalName");
			return tableMappingInfo;
		}
		#endregion

		#region UpdateTableMappingInfo 
		/// <summary>
		/// Updates the table mapping information.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		#endregion // end UpdateTableMappingInfo 

		#region Column Properties
		/// <summary>
		/// Sets the column caption property values.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			UserIDColumn.Caption = "UserID";
			OrganisationIDColumn.Caption = "OrganisationID";
			TeamIDColumn.Caption = "TeamID";
			SiteIDColumn.Caption = "SiteID";
			UserNameColumn.Caption = "UserName";
			FullNameColumn.Caption = "FullName";
			PasswordColumn.Caption = "Password";
			SaltColumn.Caption = "Salt";
			IsActiveColumn.Caption = "IsActive";
			DomainNameColumn.Caption = "DomainName";
			IsActiveDirectoryUserColumn.Caption = "IsActiveDirectoryUser";
			ExtentionColumn.Caption = "Extention";
			MobilePhoneColumn.Caption = "MobilePhone";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			EmailAddressColumn.Caption = "EmailAddress";
			WindowsSIDColumn.Caption = "WindowsSID";
			AllowImpersonationColumn.Caption = "AllowImpersonation";
			ExternalIdColumn.Caption = "ExternalId";
			RowVersionColumn.Caption = "RowVersion";
			UserPrincipalNameColumn.Caption = "UserPrincipalName";
		}
		#endregion

	}
}
