#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using System.Data;
	using System.Data.Common;
	using System.Runtime.Serialization;
	using FensaFen.Util;

    /// <summary>
    /// Serializable works together with the protected constructor below, which takes
    /// SerializationInfo and StreamingContext and passes them on to the base table.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
	public class NavigationFolderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		/// <summary>
		/// Each of these sixteen fields caches one column and stays null until its accessor first
		/// runs.
		/// </summary>
		private DataColumn mNavigationFolderIDColumn;
		private DataColumn mParentIDColumn;
		private DataColumn mPositionColumn;
		private DataColumn mNameColumn;
		private DataColumn mFilterClauseColumn;
		private DataColumn mSecurityLevelColumn;
		private DataColumn mModuleUriColumn;
		private DataColumn mPageUriColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mIsSubFolderAllowedColumn;
		private DataColumn mLicensedModuleColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

        #region Ctors
		public NavigationFolderDataTable(): base() {
		}
		/// <summary>
		/// Deserialization constructor: it only forwards to the base class, so any state kept by
		/// the base is restored there.
		/// </summary>
		protected NavigationFolderDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
        #endregion
		
		#region IRdbTable Members
		/// <summary>
		/// Gives every row built for this table the NavigationFolder type, so rows the table
		/// creates can be cast to NavigationFolder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NavigationFolder(pRowBuilder);
		}
		
		/// <summary>
		/// Reports the same row type that NewRowFromBuilder creates, so the two must be changed
		/// together.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(NavigationFolder);
		}
		
		/// <summary>
		/// Every instance returns the fixed key "default", so all instances of this table use the
		/// same data source key.
		/// </summary>
		public override String DataSourceKeyName {
			get{ return "default" ; }
		}		
		
		/// <summary>
		/// Lazy lookup: the first call resolves the column by name and later calls return the
		/// cached field. If GetColumn returns null, nothing is cached, and the lookup runs again on
		/// the next call. The other accessors follow the same pattern.
		/// </summary>
		public DataColumn NavigationFolderIDColumn {
			get {
				if (mNavigationFolderIDColumn != null) {
					return mNavigationFolderIDColumn;
				}
				mNavigationFolderIDColumn = GetColumn("NavigationFolderID", true);
				return mNavigationFolderIDColumn;
			}
		}
		public DataColumn ParentIDColumn {
			get {
				if (mParentIDColumn != null) {
					return mParentIDColumn;
				}
				mParentIDColumn = GetColumn("ParentID", true);
				return mParentIDColumn;
			}
		}
		public DataColumn PositionColumn {
			get {
				if (mPositionColumn != null) {
					return mPositionColumn;
				}
				mPositionColumn = GetColumn("Position", true);
				return mPositionColumn;
			}
		}
		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) {
					return mNameColumn;
				}
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		public DataColumn FilterClauseColumn {
			get {
				if (mFilterClauseColumn != null) {
					return mFilterClauseColumn;
				}
				mFilterClauseColumn = GetColumn("FilterClause", true);
				return mFilterClauseColumn;
			}
		}
		public DataColumn SecurityLevelColumn {
			get {
				if (mSecurityLevelColumn != null) {
					return mSecurityLevelColumn;
				}
				mSecurityLevelColumn = GetColumn("SecurityLevel", true);
				return mSecurityLevelColumn;
			}
		}
		public DataColumn ModuleUriColumn {
			get {
				if (mModuleUriColumn != null) {
					return mModuleUriColumn;
				}
				mModuleUriColumn = GetColumn("ModuleUri", true);
				return mModuleUriColumn;
			}
		}
		public DataColumn PageUriColumn {
			get {
				if (mPageUriColumn != null) {
					return mPageUriColumn;
				}
				mPageUriColumn = GetColumn("PageUri", true);
				return mPageUriColumn;
			}
		}
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) {
					return mDescriptionColumn;
				}
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		public DataColumn IsSubFolderAllowedColumn {
			get {
				if (mIsSubFolderAllowedColumn != null) {
					return mIsSubFolderAllowedColumn;
				}
				mIsSubFolderAllowedColumn = GetColumn("IsSubFolderAllowed", true);
				return mIsSubFolderAllowedColumn;
			}
		}
		public DataColumn LicensedModuleColumn {
			get {
				if (mLicensedModuleColumn != null) {
					return mLicensedModuleColumn;
				}
				mLicensedModuleColumn = GetColumn("LicensedModule", true);
				return mLicensedModuleColumn;
			}
		}
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) {
					return mModifiedByColumn;
				}
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {
			// Sets the owner and view to read from, names RowVersion as the concurrency column and
			// selects all source columns with "*".
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "System";
			tableMappingInfo.SourceTableName = "NavigationFolderView";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";

			// Explicitly define column mappings now 
			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first drops any mappings the mapping info already holds, so only the
			// sixteen added below apply. Each Add pairs a source column with a table column of the
			// same name. Renaming a column on either side means changing its entry here, its
			// accessor and its caption line.
			columnMappings.Clear();
			columnMappings.Add("NavigationFolderID", "NavigationFolderID");
			columnMappings.Add("ParentID", "ParentID");
			columnMappings.Add("Position", "Position");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("FilterClause", "FilterClause");
			columnMappings.Add("SecurityLevel", "SecurityLevel");
			columnMappings.Add("ModuleUri", "ModuleUri");
			columnMappings.Add("PageUri", "PageUri");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("IsSubFolderAllowed", "IsSubFolderAllowed");
			columnMappings.Add("LicensedModule", "LicensedModule");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
		}
		
		/// <summary>
		/// Can be overridden by subtypes to handle special update processing.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			// The base runs first so its update map exists before the RowVersion entry is set over
			// it.
			base.UpdateTableMappingInfo();
			// Maps RowVersion to the expression "Rowversion+1" for updates, so a row read with
			// version 7 would be stored as 8. The table already names RowVersion as its
			// concurrency column, so both settings concern the same column.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";
		}

		/// <summary>
        /// Initializes the column captions.
        /// </summary>
		public override void InitColumnProperties() {
			// Base properties are set first, and the captions below are applied after them.
			base.InitColumnProperties();

			// Each caption is the column name unchanged. Because the accessors are used here, this
			// call also fills all sixteen cached column fields.
			NavigationFolderIDColumn.Caption = "NavigationFolderID";
			ParentIDColumn.Caption = "ParentID";
			PositionColumn.Caption = "Position";
			NameColumn.Caption = "Name";
			FilterClauseColumn.Caption = "FilterClause";
			SecurityLevelColumn.Caption = "SecurityLevel";
			ModuleUriColumn.Caption = "ModuleUri";
			PageUriColumn.Caption = "PageUri";
			DescriptionColumn.Caption = "Description";
			IsSubFolderAllowedColumn.Caption = "IsSubFolderAllowed";
			LicensedModuleColumn.Caption = "LicensedModule";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
        #endregion
    }
}
#pragma warning restore 1591
