/*
 * Typed table for NCTS control role rows, stored in the shared Role table owned by System.
 * NewRowFromBuilder makes every row an NctsControlRole, and GetRowType reports the same type. Each
 * column property finds its DataColumn by name on first use and keeps it in a field.
 * CreateTableMappingInfo pairs each data-set column with the source column of the same name, and
 * InitColumnProperties sets each caption to the column name, which also resolves every column
 * accessor.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    ///<summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable, BindingBrowsable(false)]
    public class NctsControlRoleDataTable : RoleBaseDataTable, IRdbTable {

        #region Fields

        /// <summary>
        /// Lookup cache for the column properties below: each field stays null until its property
        /// first runs, then holds the column found by name for every later call.
        /// </summary>
        private DataColumn mRoleIDColumn;
        private DataColumn mRoleTypeIDColumn;
        private DataColumn mOrganisationIDColumn;
        private DataColumn mPrintClientNameColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mRoleSettingsColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;

        #endregion Fields
        #region Construction
        public NctsControlRoleDataTable() { }
        /// <summary>
        /// Serialization constructor; it passes the stored state straight to the base table so a
        /// deserialized table rebuilds through the same base logic.
        /// </summary>
        protected NctsControlRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// Rows built here are NctsControlRole instances, so code holding a row from this table can
        /// cast it to that type; keep this and GetRowType naming the same class.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new NctsControlRole(pRowBuilder); }
        protected override Type GetRowType() { return typeof(NctsControlRole); }

        #endregion Construction

        #region DataSourceKeyName

        /// <summary>
        /// Data source key handed to the persistence layer for this table; every NctsControlRole
        /// table reports the same fixed key.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }

        #endregion DataSourceKeyName

        #region Grouped Columns

        /// <summary>
        /// First call asks the base table for "RoleID" with the throw flag set, so a missing column
        /// raises an exception here instead of caching null; later calls return the cached field.
        /// Every column property below follows this pattern.
        /// </summary>
        public DataColumn RoleIDColumn {
            get {
                if (mRoleIDColumn != null) return mRoleIDColumn;
                mRoleIDColumn = base.GetColumn("RoleID", true); //true= Throw exception if column not found.
                return mRoleIDColumn;
            }
        }

        public DataColumn RoleTypeIDColumn {
            get {
                if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
                mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true); //true= Throw exception if column not found.
                return mRoleTypeIDColumn;
            }
        }

        public DataColumn OrganisationIDColumn {
            get {
                if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
                mOrganisationIDColumn = base.GetColumn("OrganisationID", true); //true= Throw exception if column not found.
                return mOrganisationIDColumn;
            }
        }

        public DataColumn PrintClientNameColumn {
            get {
                if (mPrintClientNameColumn != null) return mPrintClientNameColumn;
                mPrintClientNameColumn = base.GetColumn("PrintClientName", true); //true= Throw exception if column not found.
                return mPrintClientNameColumn;
            }
        }

        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = base.GetColumn("Description", true); //true= Throw exception if column not found.
                return mDescriptionColumn;
            }
        }

        /// <summary>
        /// Same lazy lookup for the RoleSettings column, which holds the role's settings data
        /// alongside the other role columns.
        /// </summary>
        public DataColumn RoleSettingsColumn {
            get {
                if (mRoleSettingsColumn != null) return mRoleSettingsColumn;
                mRoleSettingsColumn = base.GetColumn("RoleSettings", true); //true= Throw exception if column not found.
                return mRoleSettingsColumn;
            }
        }

        public DataColumn CreatedOnColumn {
            get {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn = base.GetColumn("CreatedOn", true); //true= Throw exception if column not found.
                return mCreatedOnColumn;
            }
        }

        public DataColumn CreatedByColumn {
            get {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn = base.GetColumn("CreatedBy", true); //true= Throw exception if column not found.
                return mCreatedByColumn;
            }
        }

        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = base.GetColumn("ModifiedOn", true); //true= Throw exception if column not found.
                return mModifiedOnColumn;
            }
        }

        public DataColumn ModifiedByColumn {
            get {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn = base.GetColumn("ModifiedBy", true); //true= Throw exception if column not found.
                return mModifiedByColumn;
            }
        }

        /// <summary>
        /// Same lazy lookup for RowVersion; if the column is absent, the first access throws, and
        /// nothing is cached.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = base.GetColumn("RowVersion", true); //true= Throw exception if column not found.
                return mRowVersionColumn;
            }
        }

        #endregion Grouped Columns

        #region TableMappingInfo
        protected override TableMappingInfo CreateTableMappingInfo() {
            // Points the mapping at the System-owned Role table and selects its source columns
            // with "*".
            TableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) {
                SourceOwnerName = "System",
                SourceTableName = "Role",
                ConcurrencyColumnName = "", 
                SourceColumnNames = "*"
            };

            // Clearing first leaves exactly the twelve pairs added below, whatever mappings the
            // new TableMappingInfo started with; each pair uses one name for both the source
            // column and the data-set column.
            DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("RoleID", "RoleID");
            columnMappings.Add("RoleTypeID", "RoleTypeID");
            columnMappings.Add("OrganisationID", "OrganisationID");
            // RoleName has no accessor in this class; InitColumnProperties reaches it through
            // RoleNameColumn inherited from the base table.
            columnMappings.Add("RoleName", "RoleName");
            columnMappings.Add("PrintClientName", "PrintClientName");
            columnMappings.Add("Description", "Description");
            columnMappings.Add("RoleSettings", "RoleSettings");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("RowVersion", "RowVersion");
            return tableMappingInfo;
        }

        /// <summary>
        /// Adds no behaviour of its own; updating the mapping is left entirely to the base table.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #endregion

        #region InitColumnProperties
        /// <summary>
        /// The base setup runs before the captions are set. Each caption assignment reads a column
        /// property, so all twelve lookups run here, and the first column missing from the table
        /// throws before any later caption is set.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            RoleIDColumn.Caption = "RoleID";
            RoleTypeIDColumn.Caption = "RoleTypeID";
            OrganisationIDColumn.Caption = "OrganisationID";
            RoleNameColumn.Caption = "RoleName";
            PrintClientNameColumn.Caption = "PrintClientName";
            DescriptionColumn.Caption = "Description";
            RoleSettingsColumn.Caption = "RoleSettings";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    }
}
