/*
 * Typed DataTable for user records that binds rows to the User class and to a relational table
 * named "User" under the owner "System". The base class drives it: NewRowFromBuilder and
 * GetRowType make rows of the User type, CreateTableMappingInfo says how the table and its columns
 * map to the source, and InitColumnProperties sets up the columns. Each column accessor looks up
 * its DataColumn by name on first use and caches it in a field, so later reads skip the lookup.
 * RowVersion is both an ordinary mapped column and the column named for concurrency.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	///<summary>
	///Represents the strongly named DataTable class.
	///</summary>
    [Serializable, BindingBrowsable(false)]
	public class UserDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		/// <summary>
		/// Backing fields for the column accessors below; each stays null until its accessor first
		/// runs, then holds whatever GetColumn returned.
		/// </summary>
		private DataColumn mUserIDColumn;
		
		private DataColumn mOrganisationIDColumn;
		
		private DataColumn mTeamIDColumn;
		
		private DataColumn mSiteIDColumn;
		
		private DataColumn mUserNameColumn;
		
		private DataColumn mFullNameColumn;
		
		private DataColumn mIsActiveColumn;
		
		private DataColumn mDomainNameColumn;
		
		private DataColumn mIsActiveDirectoryUserColumn;
		
		private DataColumn mExtentionColumn;
		
		private DataColumn mMobilePhoneColumn;
		
		private DataColumn mEmailAddressColumn;
		
		private DataColumn mAllowImpersonationColumn;
		
		private DataColumn mExternalIdColumn;
		
		private DataColumn mRowVersionColumn;
		
		public UserDataTable() {
		}
		
		/// <summary>
		/// Deserialization constructor that goes with the [Serializable] attribute; it sets none of
		/// this class's own fields, so the cached columns are looked up again on first access.
		/// </summary>
		protected UserDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		#region DataRow Creation Methods
        /// <summary>
        /// Overridden so that each row the table creates is a User rather than a plain DataRow; the
        /// builder is passed through because the row's constructor needs it.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new User(pRowBuilder);
		}

        /// <summary>
        /// Reports the same User type that NewRowFromBuilder creates, so the two must be changed
        /// together.
        /// </summary>
        protected override Type GetRowType() {
			return typeof(User);
		}
		#endregion
		#region DataBase Properties
		/// <summary>
		/// Key of the data source this table works through; this table uses the one named
		/// "default".
		/// </summary>
		public override string DataSourceKeyName { get { return "default"; } }
		#endregion DataBase Properties
		
		#region Column Properties
		/// <summary>
		/// Every column accessor follows this pattern: it returns the cached column if set,
		/// otherwise it looks the column up once by name and keeps it. The name string must match
		/// the mapping in CreateTableMappingInfo. If the lookup returns null, the field stays null
		/// and the lookup repeats on every read.
		/// </summary>
		public DataColumn UserIDColumn {
			get {
				if (mUserIDColumn != null) {
					return mUserIDColumn;
				}
				mUserIDColumn = base.GetColumn("UserID", true);
				return mUserIDColumn;
			}
		}
		
		public DataColumn OrganisationIDColumn {
			get {
				if (mOrganisationIDColumn != null) {
					return mOrganisationIDColumn;
				}
				mOrganisationIDColumn = base.GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}
		
		public DataColumn TeamIDColumn {
			get {
				if (mTeamIDColumn != null) {
					return mTeamIDColumn;
				}
				mTeamIDColumn = base.GetColumn("TeamID", true);
				return mTeamIDColumn;
			}
		}
		
		public DataColumn SiteIDColumn {
			get {
				if (mSiteIDColumn != null) {
					return mSiteIDColumn;
				}
				mSiteIDColumn = base.GetColumn("SiteID", true);
				return mSiteIDColumn;
			}
		}
		
		public DataColumn UserNameColumn {
			get {
				if (mUserNameColumn != null) {
					return mUserNameColumn;
				}
				mUserNameColumn = base.GetColumn("UserName", true);
				return mUserNameColumn;
			}
		}
		
		public DataColumn FullNameColumn {
			get {
				if (mFullNameColumn != null) {
					return mFullNameColumn;
				}
				mFullNameColumn = base.GetColumn("FullName", true);
				return mFullNameColumn;
			}
		}
		
		public DataColumn IsActiveColumn {
			get {
				if (mIsActiveColumn != null) {
					return mIsActiveColumn;
				}
				mIsActiveColumn = base.GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}
		
		public DataColumn DomainNameColumn {
			get {
				if (mDomainNameColumn != null) {
					return mDomainNameColumn;
				}
				mDomainNameColumn = base.GetColumn("DomainName", true);
				return mDomainNameColumn;
			}
		}
		
		public DataColumn IsActiveDirectoryUserColumn {
			get {
				if (mIsActiveDirectoryUserColumn != null) {
					return mIsActiveDirectoryUserColumn;
				}
				mIsActiveDirectoryUserColumn = base.GetColumn("IsActiveDirectoryUser", true);
				return mIsActiveDirectoryUserColumn;
			}
		}
		
		public DataColumn ExtentionColumn {
			get {
				if (mExtentionColumn != null) {
					return mExtentionColumn;
				}
				mExtentionColumn = base.GetColumn("Extention", true);
				return mExtentionColumn;
			}
		}
		
		public DataColumn MobilePhoneColumn {
			get {
				if (mMobilePhoneColumn != null) {
					return mMobilePhoneColumn;
				}
				mMobilePhoneColumn = base.GetColumn("MobilePhone", true);
				return mMobilePhoneColumn;
			}
		}
		
		public DataColumn EmailAddressColumn {
			get {
				if (mEmailAddressColumn != null) {
					return mEmailAddressColumn;
				}
				mEmailAddressColumn = base.GetColumn("EmailAddress", true);
				return mEmailAddressColumn;
			}
		}
		
		public DataColumn AllowImpersonationColumn {
			get {
				if (mAllowImpersonationColumn != null) {
					return mAllowImpersonationColumn;
				}
				mAllowImpersonationColumn = base.GetColumn("AllowImpersonation", true);
				return mAllowImpersonationColumn;
			}
		}
		
		public DataColumn ExternalIdColumn {
			get {
				if (mExternalIdColumn != null) {
					return mExternalIdColumn;
				}
				mExternalIdColumn = base.GetColumn("ExternalId", true);
				return mExternalIdColumn;
			}
		}
		
		/// <summary>
		/// This column is also named as the concurrency column in CreateTableMappingInfo.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion Column Properties
		
		#region IRdbTable Members
		/// <summary>
		/// Builds the mapping between this table and its relational source; the base class calls
		/// it.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo map = new RdbTableMappingInfo(this);
			// Owner and table name together identify the source table this object reads from and
			// writes to.
			map.SourceOwnerName = "System";
			map.SourceTableName = "User";
			// Marks RowVersion as the concurrency column, so that column must stay in the mapping
			// list below.
			map.ConcurrencyColumnName = "RowVersion";
			map.SourceColumnNames = "*";
			DataColumnMappingCollection columns = map.TableMapping.ColumnMappings;
			// Empties any mappings already on the TableMapping before the fifteen below are added,
			// so entries are not added twice.
			columns.Clear();
			// Each pair maps a source column, the first argument, to the dataset column, the
			// second. Here every name is the same on both sides, so renaming a database column
			// means changing only the first argument.
			columns.Add("UserID", "UserID");
			columns.Add("OrganisationID", "OrganisationID");
			columns.Add("TeamID", "TeamID");
			columns.Add("SiteID", "SiteID");
			columns.Add("UserName", "UserName");
			columns.Add("FullName", "FullName");
			columns.Add("IsActive", "IsActive");
			columns.Add("DomainName", "DomainName");
			columns.Add("IsActiveDirectoryUser", "IsActiveDirectoryUser");
			columns.Add("Extention", "Extention");
			columns.Add("MobilePhone", "MobilePhone");
			columns.Add("EmailAddress", "EmailAddress");
			columns.Add("AllowImpersonation", "AllowImpersonation");
			columns.Add("ExternalId", "ExternalId");
			columns.Add("RowVersion", "RowVersion");
			return map;
		}
		
		/// <summary>
		/// Adds nothing to the base behaviour; it exists only as a place to extend the mapping
		/// update.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion IRdbTable Members
		
		#region Init Column Properties
		/// <summary>
		/// Runs the base setup first, then gives each column a caption equal to its name. Reading
		/// each accessor here also fills its cached field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			UserIDColumn.Caption = "UserID";
			OrganisationIDColumn.Caption = "OrganisationID";
			TeamIDColumn.Caption = "TeamID";
			SiteIDColumn.Caption = "SiteID";
			UserNameColumn.Caption = "UserName";
			FullNameColumn.Caption = "FullName";
			IsActiveColumn.Caption = "IsActive";
			DomainNameColumn.Caption = "DomainName";
			IsActiveDirectoryUserColumn.Caption = "IsActiveDirectoryUser";
			ExtentionColumn.Caption = "Extention";
			MobilePhoneColumn.Caption = "MobilePhone";
			EmailAddressColumn.Caption = "EmailAddress";
			AllowImpersonationColumn.Caption = "AllowImpersonation";
			ExternalIdColumn.Caption = "ExternalId";
			RowVersionColumn.Caption = "RowVersion";
		}
		#endregion Init Column Properties
	}
}
