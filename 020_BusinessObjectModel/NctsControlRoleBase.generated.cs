namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Table class for the <see cref="NctsControlRole"/> type.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class NctsControlRoleDataTable 
        : RoleBaseDataTable, IRdbTable {
        private DataColumn mNctsControlRoleIDColumn;
        private DataColumn mRoleTypeIDColumn;
        private DataColumn mOrganisationIDColumn;
        private DataColumn mRoleNameColumn;
        private DataColumn mPrintClientNameColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mRoleSettingsColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        public NctsControlRoleDataTable() {}

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        protected NctsControlRoleDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) { }

        /// <summary>
        /// INTERNAL USE ONLY - Creates a new <see cref="NctsControlRole">row</see> from a row builder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
          return new NctsControlRole(pRowBuilder);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the CLR type for rows in this table.
        /// </summary>
        protected override Type GetRowType() { 
          return typeof(NctsControlRole);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the name of the default DataSourceKey for this type.
        /// </summary>
        public override string DataSourceKeyName {
          get { return "default"; }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.RoleID.
        /// </summary>
        public DataColumn NctsControlRoleIDColumn {
            get {
                return mNctsControlRoleIDColumn ?? (mNctsControlRoleIDColumn = GetColumn("NctsControlRoleID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.RoleTypeID.
        /// </summary>
        public DataColumn RoleTypeIDColumn {
            get {
                return mRoleTypeIDColumn ?? (mRoleTypeIDColumn = GetColumn("RoleTypeID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.OrganisationID.
        /// </summary>
        public DataColumn OrganisationIDColumn {
            get {
                return mOrganisationIDColumn ?? (mOrganisationIDColumn = GetColumn("OrganisationID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.RoleName.
        /// </summary>
        public DataColumn RoleNameColumn {
            get {
                return mRoleNameColumn ?? (mRoleNameColumn = GetColumn("RoleName", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.PrintClientName.
        /// </summary>
        public DataColumn PrintClientNameColumn {
            get {
                return mPrintClientNameColumn ?? (mPrintClientNameColumn = GetColumn("PrintClientName", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.Description.
        /// </summary>
        public DataColumn DescriptionColumn {
            get {
                return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.RoleSettings.
        /// </summary>
        public DataColumn RoleSettingsColumn {
            get {
                return mRoleSettingsColumn ?? (mRoleSettingsColumn = GetColumn("RoleSettings", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.CreatedOn.
        /// </summary>
        public DataColumn CreatedOnColumn {
            get {
                return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.CreatedBy.
        /// </summary>
        public DataColumn CreatedByColumn {
            get {
                return mCreatedByColumn ?? (mCreatedByColumn = GetColumn("CreatedBy", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.ModifiedOn.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.ModifiedBy.
        /// </summary>
        public DataColumn ModifiedByColumn {
            get {
                return mModifiedByColumn ?? (mModifiedByColumn = GetColumn("ModifiedBy", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.RowVersion.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                return mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Table mapping information for Rdb persistence.
        /// </summary>
        /// <remarks>
        /// This method is repeatedly called until a non-null value is returned.
        /// </remarks>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "System";
            info.SourceTableName = "Role";
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = "*";

            var mapping = info.TableMapping;
            var columnMappings = mapping.ColumnMappings;
              columnMappings.Clear();
              columnMappings.Add("RoleID", "NctsControlRoleID");
              columnMappings.Add("RoleTypeID", "RoleTypeID");
              columnMappings.Add("OrganisationID", "OrganisationID");
              columnMappings.Add("RoleName", "RoleName");
              columnMappings.Add("PrintClientName", "PrintClientName");
              columnMappings.Add("Description", "Description");
              columnMappings.Add("RoleSettings", "RoleSettings");
              columnMappings.Add("CreatedOn", "CreatedOn");
              columnMappings.Add("CreatedBy", "CreatedBy");
              columnMappings.Add("ModifiedOn", "ModifiedOn");
              columnMappings.Add("ModifiedBy", "ModifiedBy");
              columnMappings.Add("RowVersion", "RowVersion");

            return info;
        }

        /// <summary>
        /// INTERNAL USE ONLY - Updates table mapping infomation for Rdb persistence.
        /// </summary>
        /// <remarks>
        /// This method is only called if <see cref="CYRETIXBusinessObjectDataTable.UpdateMappingOnConfigurationChanged" /> is true.
        /// </remarks>
        protected override void UpdateTableMappingInfo() {
          base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// INTERNAL USE ONLY - Initializes the <see cref="P:System.Data.DataTable.Columns">Columns</see> collection and column properties.
        /// </summary>
        /// <remarks>
        /// This method is called prior to creating table relations,
        /// </remarks>
        public override void InitColumnProperties() {
          base.InitColumnProperties();
          NctsControlRoleIDColumn.Caption = "RoleID";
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
    }

} // CYRETIX.Sequoia.BusinessObjectModel
