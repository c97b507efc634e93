using System;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// A domain object representing the table RoleTypeModule.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class RoleTypeModuleDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RoleTypeModuleDataTable()
            : base()
		{
        }

        /// <summary>
        /// Constructor for serialization (deserialization) support.
        /// </summary>
        protected RoleTypeModuleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        #endregion Construction

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) 
        { 
            return new RoleTypeModule(pRowBuilder);
        }

        /// <summary>
        /// Get the type of the rows in this table, i.e. typeof( RoleTypeModule)
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(RoleTypeModule);
        }

        public override string DataSourceKeyName { get { return "default"; } }

        #region RoleTypeModuleID

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        public DataColumn RoleTypeModuleIDColumn
        {
            get
            {
                if (mRoleTypeModuleIDColumn == null)
                    mRoleTypeModuleIDColumn = GetColumn("RoleTypeModuleID", true);
                return mRoleTypeModuleIDColumn;
            }
        }

        /// <summary>
        /// Lazily initialized.
        /// </summary>
        private DataColumn mRoleTypeModuleIDColumn;

        #endregion RoleTypeModuleID

        #region RoleTypeID

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        public DataColumn RoleTypeIDColumn
        {
            get
            {
                if (mRoleTypeIDColumn == null)
                    mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
                return mRoleTypeIDColumn;
            }
        }

        /// <summary>
        /// Lazily initialized.
        /// </summary>
        private DataColumn mRoleTypeIDColumn;

        #endregion RoleTypeID

        #region ModuleID

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        public DataColumn ModuleIDColumn
        {
            get
            {
                if (mModuleIDColumn == null)
                    mModuleIDColumn = GetColumn("ModuleID", true);
                return mModuleIDColumn;
            }
        }

        /// <summary>
        /// Lazily initialized.
        /// </summary>
        private DataColumn mModuleIDColumn;

        #endregion ModuleID

        #region Table Mapping

        /// <summary>
        /// Create a new TableMappingInfo object.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "System";
            info.SourceTableName = @"RoleTypeModule";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add("RoleTypeModuleID", "RoleTypeModuleID");
            mappings.Add("RoleTypeID", "RoleTypeID");
            mappings.Add("ModuleID", "ModuleID");
            return info;
        }

        /// <summary>
        /// If defined, sets additional table mapping attributes.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        #endregion Table Mapping

        #region Column Properties

        /// <summary>
        /// Initializes the properties on the table columns based on the database metadata.
        /// </summary>
        public override void InitColumnProperties() 
        {
            base.InitColumnProperties();

            RoleTypeModuleIDColumn.Caption = @"RoleTypeModuleID";

            RoleTypeIDColumn.Caption = @"RoleTypeID";

            ModuleIDColumn.Caption = @"ModuleID";

        }

        #endregion Column Properties
    } // class RoleTypeModuleDataTable
} // namespace CYRETIX.Sequoia.BusinessObjectModel
