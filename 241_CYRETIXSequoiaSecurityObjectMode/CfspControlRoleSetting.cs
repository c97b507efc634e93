/*
 * Defines a data-row entity for a control role's settings and the typed table that holds and maps
 * those rows. The table's row builder produces CfspControlRoleSetting instances. Create and Clone
 * both obtain new rows from CyretixBusinessObject.Create, bound to an existing persistence
 * manager. The table resolves each column by name on first use and caches it. Its mapping ties
 * seven table columns, one to one by identical name, to the CfspControlRoleSetting source table
 * under owner System.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel
{
    #region Entity

    [global::System.Serializable]
    public sealed class CfspControlRoleSetting : CfspControlRoleSettingDataRow, System.ICloneable
    {
        #region Constructor
        private CfspControlRoleSetting() : this(null) {}
        public CfspControlRoleSetting(global::System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder)
        {
        }
        #endregion Constructor

        /// <summary>
        /// Builds the setting with the role's own persistence manager, so the setting and its role
        /// share one manager, and then links the setting to that role. A null role throws
        /// NullReferenceException, because PersistenceManager is read before anything else.
        /// </summary>
        internal static CfspControlRoleSetting Create(CfspControlRole roleToCreateSettingFor)
        {
            CfspControlRoleSetting ret = CyretixBusinessObject.Create<CfspControlRoleSetting>(roleToCreateSettingFor.PersistenceManager);
            ret.CfspControlRole = roleToCreateSettingFor;
            return ret;
        }
        
        /// <summary>
        /// Creates a new row against this row's persistence manager and lets CloneEntityValues copy
        /// this row's values into it. The result is typed as object to satisfy ICloneable, so
        /// callers must cast it back to CfspControlRoleSetting.
        /// </summary>
        public object Clone()
        {
            CfspControlRoleSetting clonedRoleSetting = CyretixBusinessObject.Create<CfspControlRoleSetting>(PersistenceManager);
            CloneEntityValues(this, clonedRoleSetting);
            return clonedRoleSetting;
        }
    }
    #endregion Entity

    #region DataTable

    [global::System.Serializable]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class CfspControlRoleSettingDataTable : CyretixBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable
    {
        /// <summary>
        /// Column cache fields: each starts null and is set the first time its matching property is
        /// read.
        /// </summary>
        private global::System.Data.DataColumn mCfspControlRoleIDColumn;
        private global::System.Data.DataColumn mRoleIDColumn;
        private global::System.Data.DataColumn mBadgeIDColumn;
        private global::System.Data.DataColumn mNameColumn;
        private global::System.Data.DataColumn mAuthorisedForImportCFSPColumn;
        private global::System.Data.DataColumn mAutoPrintCfspRevenueReportColumn;
        private global::System.Data.DataColumn mRowVersionColumn;

        #region Construction

        public CfspControlRoleSettingDataTable()
        {
        }
        protected CfspControlRoleSettingDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, 
                global::System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext)
        {
        }
        /// <summary>
        /// Because this override returns CfspControlRoleSetting, every row built by this table is
        /// that entity type. It must stay consistent with GetRowType below.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(
                global::System.Data.DataRowBuilder pRowBuilder)
        {
            return new CfspControlRoleSetting(pRowBuilder);
        }
        protected override global::System.Type GetRowType()
        {
            return typeof(CfspControlRoleSetting);
        }
        #endregion Construction

        #region Properties

        /// <summary>
        /// Every instance of this table returns the same key, "default".
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        public global::System.Data.DataColumn CfspControlRoleIDColumn
        {
            get
            {
                // On the first read the column is fetched by name through GetColumn and stored in
                // the field. Later reads return the cached object. Each column property below
                // follows this pattern, and the name passed to GetColumn must match a name used in
                // CreateTableMappingInfo.
                if ((mCfspControlRoleIDColumn != null))
                {
                    return mCfspControlRoleIDColumn;
                }
                mCfspControlRoleIDColumn = this.GetColumn("CfspControlRoleID", true);
                return mCfspControlRoleIDColumn;
            }
        }
        public global::System.Data.DataColumn RoleIDColumn
        {
            get
            {
                if ((mRoleIDColumn != null))
                {
                    return mRoleIDColumn;
                }
                mRoleIDColumn = this.GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }
        public global::System.Data.DataColumn BadgeIDColumn
        {
            get
            {
                if ((mBadgeIDColumn != null))
                {
                    return mBadgeIDColumn;
                }
                mBadgeIDColumn = this.GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }
        public global::System.Data.DataColumn NameColumn
        {
            get
            {
                if ((mNameColumn != null))
                {
                    return mNameColumn;
                }
                mNameColumn = this.GetColumn("Name", true);
                return mNameColumn;
            }
        }
        public global::System.Data.DataColumn AuthorisedForImportCFSPColumn
        {
            get
            {
                if ((mAuthorisedForImportCFSPColumn != null))
                {
                    return mAuthorisedForImportCFSPColumn;
                }
                mAuthorisedForImportCFSPColumn = this.GetColumn("AuthorisedForImportCFSP", true);
                return mAuthorisedForImportCFSPColumn;
            }
        }
        public global::System.Data.DataColumn AutoPrintCfspRevenueReportColumn
        {
            get
            {
                if ((mAutoPrintCfspRevenueReportColumn != null))
                {
                    return mAutoPrintCfspRevenueReportColumn;
                }
                mAutoPrintCfspRevenueReportColumn = this.GetColumn("AutoPrintCfspRevenueReport", true);
                return mAutoPrintCfspRevenueReportColumn;
            }
        }
        public global::System.Data.DataColumn RowVersionColumn
        {
            get
            {
                if ((mRowVersionColumn != null))
                {
                    return mRowVersionColumn;
                }
                mRowVersionColumn = this.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion Properties

        #region TableMapping

        protected override global::FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            global::FensaFen.Persistence.Rdb.RdbTableMappingInfo ret = 
                    new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            // The mapping targets source table CfspControlRoleSetting under owner System and
            // selects all of its columns with "*".
            ret.SourceOwnerName = "System";
            ret.SourceTableName = "CfspControlRoleSetting";
            ret.ConcurrencyColumnName = "";
            ret.SourceColumnNames = "*";
            global::System.Data.Common.DataColumnMappingCollection colMappings = ret.TableMapping.ColumnMappings;
            // Clearing first leaves the collection holding exactly the seven pairs added below,
            // even if mappings were already present. Each pair maps a table column to the source
            // column with the same name. A new column needs its own Add here and a column property
            // above.
            colMappings.Clear();
            colMappings.Add("CfspControlRoleID", "CfspControlRoleID");
            colMappings.Add("RoleID", "RoleID");
            colMappings.Add("BadgeID", "BadgeID");
            colMappings.Add("Name", "Name");
            colMappings.Add("AuthorisedForImportCFSP", "AuthorisedForImportCFSP");
            colMappings.Add("AutoPrintCfspRevenueReport", "AutoPrintCfspRevenueReport");
            colMappings.Add("RowVersion", "RowVersion");
            return ret;
        }

        /// <summary>
        /// Only defers to the base class and adds nothing for this table.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }
        #endregion TableMapping

        #region Column Properties
        public override void InitColumnProperties()
        {
            // The base initialisation runs first, and then each caption is set equal to its column
            // name. Reading each column property here also fills its cache field.
            base.InitColumnProperties();
            this.CfspControlRoleIDColumn.Caption = "CfspControlRoleID";
            this.RoleIDColumn.Caption = "RoleID";
            this.BadgeIDColumn.Caption = "BadgeID";
            this.NameColumn.Caption = "Name";
            this.AuthorisedForImportCFSPColumn.Caption = "AuthorisedForImportCFSP";
            this.AutoPrintCfspRevenueReportColumn.Caption = "AutoPrintCfspRevenueReport";
            this.RowVersionColumn.Caption = "RowVersion";
        }
        #endregion Column Properties
    }
    #endregion DataTable
}
