/*
 * Defines a typed ADO.NET DataTable for access-right records and describes how it maps to a
 * relational source. Rows are created as AccessRight objects. Columns are looked up by name once
 * and cached in fields. The mapping info ties each table column to a column of the AccessRights
 * source table owned by System, with RowVersion as the concurrency column. Column captions are set
 * after the base class has initialized column properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    ///<summary>
    /// Table to capture Access Rights
    ///</summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class AccessRightDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// Cached column references. Each stays null until its property getter first runs, and is
        /// then reused.
        /// </summary>
        private DataColumn mAccessRightIDColumn;
        private DataColumn mPrivilegeIDColumn;
        private DataColumn mRoleIDColumn;
        private DataColumn mUserIDColumn;
        private DataColumn mIsAccessGrantedColumn;
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Initializes a new <see cref="AccessRightDataTable" />.
        /// </summary>
        public AccessRightDataTable() {
        }

        /// <summary>
        /// Initializes a new <see cref="AccessRightDataTable" /> from serialization.
        /// </summary>
        protected AccessRightDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// Creates a new row.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // DataTable calls this whenever it builds a row, so every row in this table is an
            // AccessRight rather than a plain DataRow.
            return new AccessRight(pRowBuilder);
        }

        /// <summary>
        /// Gets the row type for this <see cref="DataTable" />.
        /// </summary>
        protected override Type GetRowType() {
            // Must name the same type that NewRowFromBuilder constructs.
            return typeof(AccessRight);
        }

        /// <summary>
        /// The data source key name.
        /// </summary>
        public override  string DataSourceKeyName { get { return "default"; } }

        #region C#
        /// <summary>
        /// Gets the AccessRightID column.
        /// </summary>
        public DataColumn AccessRightIDColumn {
            get {
                // The first call looks the column up by name through the base class and stores it.
                // Later calls return the stored reference. The other column properties follow the
                // same pattern.
                if (mAccessRightIDColumn != null) return mAccessRightIDColumn;
                mAccessRightIDColumn = base.GetColumn("AccessRightID", true);
                return mAccessRightIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the PrivilegeID column.
        /// </summary>
        public DataColumn PrivilegeIDColumn {
            get {
                if (mPrivilegeIDColumn != null) return mPrivilegeIDColumn;
                mPrivilegeIDColumn = base.GetColumn("PrivilegeID", true);
                return mPrivilegeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the RoleID column.
        /// </summary>
        public DataColumn RoleIDColumn {
            get {
                if (mRoleIDColumn != null) return mRoleIDColumn;
                mRoleIDColumn = base.GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the UserID column.
        /// </summary>
        public DataColumn UserIDColumn {
            get {
                if (mUserIDColumn != null) return mUserIDColumn;
                mUserIDColumn = base.GetColumn("UserID", true);
                return mUserIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the IsAccessGranted column.
        /// </summary>
        public DataColumn IsAccessGrantedColumn {
            get {
                if (mIsAccessGrantedColumn != null) return mIsAccessGrantedColumn;
                mIsAccessGrantedColumn = base.GetColumn("IsAccessGranted", true);
                return mIsAccessGrantedColumn;
            }
        }
        
        /// <summary>
        /// The same lazy lookup for RowVersion, the column the mapping names for concurrency.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = base.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion

        /// <summary>
        /// Creates the <see cref="TableMappingInfo" />.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // Maps this table to the AccessRights source table owned by System.
            var lTableMappingInfo = new RdbTableMappingInfo(this) {
               SourceOwnerName = "System",
               SourceTableName = "AccessRights",  
            };
            // Names RowVersion as the concurrency column; it is also mapped to the RowVersion
            // table column below.
            lTableMappingInfo.ConcurrencyColumnName = "RowVersion";
            lTableMappingInfo.SourceColumnNames="*";
            var lCols = lTableMappingInfo.TableMapping.ColumnMappings; 
            // Clears any existing column mappings before the six explicit ones are added, so only
            // these source columns are mapped. The first mapping renames source AccessRightsID to
            // table column AccessRightID, while the others keep the same name on both sides.
            lCols.Clear();
            lCols.Add("AccessRightsID","AccessRightID");
            lCols.Add("PrivilegeID","PrivilegeID");
            lCols.Add("RoleID","RoleID");
            lCols.Add("UserID","UserID");
            lCols.Add("IsAccessGranted","IsAccessGranted");
            lCols.Add("RowVersion","RowVersion");
            return lTableMappingInfo;
        }

        /// <summary>
        /// Updates the <see cref="TableMappingInfo" />.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // Only delegates to the base class and adds no table-specific changes.
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Initializes the column properties.
        /// </summary>
        #region C#
        public override void InitColumnProperties() {
            // Base initialization runs first so that these captions are applied last. The ID
            // column's caption uses the source name AccessRightsID, not the table column name
            // AccessRightID.
            base.InitColumnProperties();
            AccessRightIDColumn.Caption = @"AccessRightsID";
            PrivilegeIDColumn.Caption = @"PrivilegeID";
            RoleIDColumn.Caption = @"RoleID";
            UserIDColumn.Caption = @"UserID";
            IsAccessGrantedColumn.Caption = @"IsAccessGranted";
            RowVersionColumn.Caption = @"RowVersion";
        }
        #endregion
    }
}
