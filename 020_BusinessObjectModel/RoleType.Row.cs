using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Linq;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// A domain object representing one row from the RoleType table.
    /// </summary>
    /// <remarks>
    /// If this object needs methods that are not mapped into a table (e.g. calculated properties),
    /// and all properties are data driven, add them to RoleType.cs.
    /// </remarks>
    [Serializable()]
    public abstract class RoleTypeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Constructor to support creation of DataRows in a DataTable.
        /// </summary>
        /// <remarks>
        /// Do not attempt to create instances of this type with a new/New operator.
        /// </remarks>
        protected RoleTypeDataRow( System.Data.DataRowBuilder pRowBuilder )
            : base( pRowBuilder )
        {
        }

        #region Table

        /// <summary>
        /// Get the strongly typed Table this row was created from.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public RoleTypeDataTable TypedTable
        {
            get { return ((RoleTypeDataTable) Table); }
        }

        /// <summary>
        /// The type of the table this row was created from.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType()
        {
            return ( typeof( RoleTypeDataTable ) );
        }

        #endregion Table

        #region SQL Fragments

        /// <summary>
        /// User supplied sql to be appended to the WHERE clause when executing SelectQueries. 
        /// </summary>
        /// <remarks>
        /// This property is not supported for the generated client-cached classes
        /// and also for EntityQuery (in contrast to the EntityCachedQuery that has no WHERE clause at all).
        /// Should they be included in the query, a runtime exception will be thrown.
        /// Use this property with caution, especially on class DataRow! Any defined sql fragment
        /// executed on the DataRow query will be carried over in compositeKeys, i.e. all
        /// keys assembled by a DataRow query using SqlWhereClause will only contain keys
        /// of rows loaded by the original query that match the SqlWhereClause.
        /// </remarks>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        /// <summary>
        /// User supplied "DISTINCT" statement to be added to every select query.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion SQL Fragments

        #region Relations

        /// <summary>
        /// Gets the children Privileges using the RoleType_Privilege relation.
        /// </summary>
        [RelationProperty("RoleType_Privilege", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<Privilege> Privileges
        {
            get 
            { 
                ReadOnlyEntityList<Privilege> value;
                if (GetInterceptor<ReadOnlyEntityList<Privilege>>("Privileges", GetPrivilegesImpl, out value)) return value;
                return GetPrivilegesImpl();
            }
        }

        private ReadOnlyEntityList<Privilege> GetPrivilegesImpl()
        {
            return GetManagedChildren<Privilege>(EntityRelations.RoleType_Privilege);
        }

        /// <summary>
        /// Gets the children CfspControlRoles using the RoleType_CfspControlRole relation.
        /// </summary>
        [RelationProperty("RoleType_CfspControlRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CfspControlRole> CfspControlRoles
        {
            get 
            { 
                ReadOnlyEntityList<CfspControlRole> value;
                if (GetInterceptor<ReadOnlyEntityList<CfspControlRole>>("CfspControlRoles", GetCfspControlRolesImpl, out value)) return value;
                return GetCfspControlRolesImpl();
            }
        }

        private ReadOnlyEntityList<CfspControlRole> GetCfspControlRolesImpl()
        {
            return GetManagedChildren<CfspControlRole>(EntityRelations.RoleType_CfspControlRole);
        }

        /// <summary>
        /// Gets the children CustomsWarehouseRoles using the RoleType_CustomsWarehouseRole relation.
        /// </summary>
        [RelationProperty("RoleType_CustomsWarehouseRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CustomsWarehouseRole> CustomsWarehouseRoles
        {
            get 
            { 
                ReadOnlyEntityList<CustomsWarehouseRole> value;
                if (GetInterceptor<ReadOnlyEntityList<CustomsWarehouseRole>>("CustomsWarehouseRoles", GetCustomsWarehouseRolesImpl, out value)) return value;
                return GetCustomsWarehouseRolesImpl();
            }
        }

        private ReadOnlyEntityList<CustomsWarehouseRole> GetCustomsWarehouseRolesImpl()
        {
            return GetManagedChildren<CustomsWarehouseRole>(EntityRelations.RoleType_CustomsWarehouseRole);
        }

        /// <summary>
        /// Gets the children DepRoles using the RoleType_DepRole relation.
        /// </summary>
        [RelationProperty("RoleType_DepRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<DepRole> DepRoles
        {
            get 
            { 
                ReadOnlyEntityList<DepRole> value;
                if (GetInterceptor<ReadOnlyEntityList<DepRole>>("DepRoles", GetDepRolesImpl, out value)) return value;
                return GetDepRolesImpl();
            }
        }

        private ReadOnlyEntityList<DepRole> GetDepRolesImpl()
        {
            return GetManagedChildren<DepRole>(EntityRelations.RoleType_DepRole);
        }

        /// <summary>
        /// Gets the children ErtsRoles using the RoleType_ErtsRole relation.
        /// </summary>
        [RelationProperty("RoleType_ErtsRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ErtsRole> ErtsRoles
        {
            get 
            { 
                ReadOnlyEntityList<ErtsRole> value;
                if (GetInterceptor<ReadOnlyEntityList<ErtsRole>>("ErtsRoles", GetErtsRolesImpl, out value)) return value;
                return GetErtsRolesImpl();
            }
        }

        private ReadOnlyEntityList<ErtsRole> GetErtsRolesImpl()
        {
            return GetManagedChildren<ErtsRole>(EntityRelations.RoleType_ErtsRole);
        }

        /// <summary>
        /// Gets the children ExportAirRoles using the RoleType_ExportAirRole relation.
        /// </summary>
        [RelationProperty("RoleType_ExportAirRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ExportAirRole> ExportAirRoles
        {
            get 
            { 
                ReadOnlyEntityList<ExportAirRole> value;
                if (GetInterceptor<ReadOnlyEntityList<ExportAirRole>>("ExportAirRoles", GetExportAirRolesImpl, out value)) return value;
                return GetExportAirRolesImpl();
            }
        }

        private ReadOnlyEntityList<ExportAirRole> GetExportAirRolesImpl()
        {
            return GetManagedChildren<ExportAirRole>(EntityRelations.RoleType_ExportAirRole);
        }

        /// <summary>
        /// Gets the children ExportOceanRoles using the RoleType_ExportOceanRole relation.
        /// </summary>
        [RelationProperty("RoleType_ExportOceanRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ExportOceanRole> ExportOceanRoles
        {
            get 
            { 
                ReadOnlyEntityList<ExportOceanRole> value;
                if (GetInterceptor<ReadOnlyEntityList<ExportOceanRole>>("ExportOceanRoles", GetExportOceanRolesImpl, out value)) return value;
                return GetExportOceanRolesImpl();
            }
        }

        private ReadOnlyEntityList<ExportOceanRole> GetExportOceanRolesImpl()
        {
            return GetManagedChildren<ExportOceanRole>(EntityRelations.RoleType_ExportOceanRole);
        }

        /// <summary>
        /// Gets the children ImportAirRoles using the RoleType_ImportAirRole relation.
        /// </summary>
        [RelationProperty("RoleType_ImportAirRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ImportAirRole> ImportAirRoles
        {
            get 
            { 
                ReadOnlyEntityList<ImportAirRole> value;
                if (GetInterceptor<ReadOnlyEntityList<ImportAirRole>>("ImportAirRoles", GetImportAirRolesImpl, out value)) return value;
                return GetImportAirRolesImpl();
            }
        }

        private ReadOnlyEntityList<ImportAirRole> GetImportAirRolesImpl()
        {
            return GetManagedChildren<ImportAirRole>(EntityRelations.RoleType_ImportAirRole);
        }

        /// <summary>
        /// Gets the children ImportOceanRoles using the RoleType_ImportOceanRole relation.
        /// </summary>
        [RelationProperty("RoleType_ImportOceanRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ImportOceanRole> ImportOceanRoles
        {
            get 
            { 
                ReadOnlyEntityList<ImportOceanRole> value;
                if (GetInterceptor<ReadOnlyEntityList<ImportOceanRole>>("ImportOceanRoles", GetImportOceanRolesImpl, out value)) return value;
                return GetImportOceanRolesImpl();
            }
        }

        private ReadOnlyEntityList<ImportOceanRole> GetImportOceanRolesImpl()
        {
            return GetManagedChildren<ImportOceanRole>(EntityRelations.RoleType_ImportOceanRole);
        }

        /// <summary>
        /// Gets the children JobCostingRoles using the RoleType_JobCostingRole relation.
        /// </summary>
        [RelationProperty("RoleType_JobCostingRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<JobCostingRole> JobCostingRoles
        {
            get 
            { 
                ReadOnlyEntityList<JobCostingRole> value;
                if (GetInterceptor<ReadOnlyEntityList<JobCostingRole>>("JobCostingRoles", GetJobCostingRolesImpl, out value)) return value;
                return GetJobCostingRolesImpl();
            }
        }

        private ReadOnlyEntityList<JobCostingRole> GetJobCostingRolesImpl()
        {
            return GetManagedChildren<JobCostingRole>(EntityRelations.RoleType_JobCostingRole);
        }

        /// <summary>
        /// Gets the children NctsControlRoles using the RoleType_NctsControlRole relation.
        /// </summary>
        [RelationProperty("RoleType_NctsControlRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsControlRole> NctsControlRoles
        {
            get 
            { 
                ReadOnlyEntityList<NctsControlRole> value;
                if (GetInterceptor<ReadOnlyEntityList<NctsControlRole>>("NctsControlRoles", GetNctsControlRolesImpl, out value)) return value;
                return GetNctsControlRolesImpl();
            }
        }

        private ReadOnlyEntityList<NctsControlRole> GetNctsControlRolesImpl()
        {
            return GetManagedChildren<NctsControlRole>(EntityRelations.RoleType_NctsControlRole);
        }

        /// <summary>
        /// Gets the children CrmRoles using the RoleType_CrmRole relation.
        /// </summary>
        [RelationProperty("RoleType_CrmRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CrmRole> CrmRoles
        {
            get 
            { 
                ReadOnlyEntityList<CrmRole> value;
                if (GetInterceptor<ReadOnlyEntityList<CrmRole>>("CrmRoles", GetCrmRolesImpl, out value)) return value;
                return GetCrmRolesImpl();
            }
        }

        private ReadOnlyEntityList<CrmRole> GetCrmRolesImpl()
        {
            return GetManagedChildren<CrmRole>(EntityRelations.RoleType_CrmRole);
        }

        /// <summary>
        /// Gets the children RoleTypeModules using the RoleType_RoleTypeModule relation.
        /// </summary>
        [RelationProperty("RoleType_RoleTypeModule", FensaFen.Persistence.QueryDirection.ChildQuery)]
        internal virtual FensaFen.Persistence.ReadOnlyEntityList<RoleTypeModule> RoleTypeModules
        {
            get 
            { 
                ReadOnlyEntityList<RoleTypeModule> value;
                if (GetInterceptor<ReadOnlyEntityList<RoleTypeModule>>("RoleTypeModules", GetRoleTypeModulesImpl, out value)) return value;
                return GetRoleTypeModulesImpl();
            }
        }

        private ReadOnlyEntityList<RoleTypeModule> GetRoleTypeModulesImpl()
        {
            return GetManagedChildren<RoleTypeModule>(EntityRelations.RoleType_RoleTypeModule);
        }

        /// <summary>
        /// Gets the children StandingDataRoles using the RoleType_StandingDataRole relation.
        /// </summary>
        [RelationProperty("RoleType_StandingDataRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<StandingDataRole> StandingDataRoles
        {
            get 
            { 
                ReadOnlyEntityList<StandingDataRole> value;
                if (GetInterceptor<ReadOnlyEntityList<StandingDataRole>>("StandingDataRoles", GetStandingDataRolesImpl, out value)) return value;
                return GetStandingDataRolesImpl();
            }
        }

        private ReadOnlyEntityList<StandingDataRole> GetStandingDataRolesImpl()
        {
            return GetManagedChildren<StandingDataRole>(EntityRelations.RoleType_StandingDataRole);
        }

        /// <summary>
        /// Gets the children NavigationFolderRoleTypes using the RoleType_NavigationFolderRoleType relation.
        /// </summary>
        [RelationProperty("RoleType_NavigationFolderRoleType", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NavigationFolderRoleType> NavigationFolderRoleTypes
        {
            get 
            { 
                ReadOnlyEntityList<NavigationFolderRoleType> value;
                if (GetInterceptor<ReadOnlyEntityList<NavigationFolderRoleType>>("NavigationFolderRoleTypes", GetNavigationFolderRoleTypesImpl, out value)) return value;
                return GetNavigationFolderRoleTypesImpl();
            }
        }

        private ReadOnlyEntityList<NavigationFolderRoleType> GetNavigationFolderRoleTypesImpl()
        {
            return GetManagedChildren<NavigationFolderRoleType>(EntityRelations.RoleType_NavigationFolderRoleType);
        }

        /// <summary>
        /// Gets the children NctsRoles using the RoleType_NctsRole relation.
        /// </summary>
        [RelationProperty("RoleType_NctsRole", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsRole> NctsRoles
        {
            get 
            { 
                ReadOnlyEntityList<NctsRole> value;
                if (GetInterceptor<ReadOnlyEntityList<NctsRole>>("NctsRoles", GetNctsRolesImpl, out value)) return value;
                return GetNctsRolesImpl();
            }
        }

        private ReadOnlyEntityList<NctsRole> GetNctsRolesImpl()
        {
            return GetManagedChildren<NctsRole>(EntityRelations.RoleType_NctsRole);
        }

        #endregion Relations

        #region RoleTypeID

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleTypeIDColumn
        {
            get { return TypedTable.RoleTypeIDColumn; }
        }

        /// <summary>
        /// (LocalizationIgnore)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid RoleTypeID
        {
            // No attributes for this column.
            get
            {
                Guid value;
                if (GetInterceptor<Guid>("RoleTypeID", GetRoleTypeIDImpl, out value)) return value;
                return GetRoleTypeIDImpl();
            }
        }

        private System.Guid GetRoleTypeIDImpl()
        {
            return (Guid) GetColumnValue(RoleTypeIDColumn, typeof(Guid), false);
        }

        #endregion RoleTypeID

        #region RoleTypeKey

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleTypeKeyColumn
        {
            get { return TypedTable.RoleTypeKeyColumn; }
        }

        /// <summary>
        /// (LocalizationIgnore)
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string RoleTypeKey
        {
            // No attributes on the set for this column.
            get
            {
                string value;
                if (GetInterceptor<string>("RoleTypeKey", GetRoleTypeKeyImpl, out value)) return value;
                return GetRoleTypeKeyImpl();
            }            
            set { if (!SetInterceptor<string>("RoleTypeKey", value, SetRoleTypeKeyImpl)) SetRoleTypeKeyImpl( value); }
        }

        private string GetRoleTypeKeyImpl()
        {
            return (string) GetColumnValue(RoleTypeKeyColumn, typeof(string), true);
        }

        private void SetRoleTypeKeyImpl( string value)
        {
            SetColumnValue(RoleTypeKeyColumn, value);
        }

        #endregion RoleTypeKey

        #region RoleTypeName

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleTypeNameColumn
        {
            get { return TypedTable.RoleTypeNameColumn; }
        }

        /// <summary>
        /// (LocalizationIgnore)
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string RoleTypeName
        {
            // No attributes on the set for this column.
            get
            {
                string value;
                if (GetInterceptor<string>("RoleTypeName", GetRoleTypeNameImpl, out value)) return value;
                return GetRoleTypeNameImpl();
            }            
            set { if (!SetInterceptor<string>("RoleTypeName", value, SetRoleTypeNameImpl)) SetRoleTypeNameImpl( value); }
        }

        private string GetRoleTypeNameImpl()
        {
            return (string) GetColumnValue(RoleTypeNameColumn, typeof(string), false);
        }

        private void SetRoleTypeNameImpl( string value)
        {
            SetColumnValue(RoleTypeNameColumn, value);
        }

        #endregion RoleTypeName

        #region ControllerType

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControllerTypeColumn
        {
            get { return TypedTable.ControllerTypeColumn; }
        }

        /// <summary>
        /// (LocalizationIgnore)
        /// </summary>
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string ControllerType
        {
            // No attributes on the set for this column.
            get
            {
                string value;
                if (GetInterceptor<string>("ControllerType", GetControllerTypeImpl, out value)) return value;
                return GetControllerTypeImpl();
            }            
            set { if (!SetInterceptor<string>("ControllerType", value, SetControllerTypeImpl)) SetControllerTypeImpl( value); }
        }

        private string GetControllerTypeImpl()
        {
            return (string) GetColumnValue(ControllerTypeColumn, typeof(string), false);
        }

        private void SetControllerTypeImpl( string value)
        {
            SetColumnValue(ControllerTypeColumn, value);
        }

        #endregion ControllerType

        #region RowVersion

        /// <summary>
        /// Provides access to the columns metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
        {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// (LocalizationIgnore)
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual int RowVersion
        {
            // No attributes on the set for this column.
            get
            {
                int value;
                if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)) return value;
                return GetRowVersionImpl();
            }            
            set { if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl( value); }
        }

        private int GetRowVersionImpl()
        {
            return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl( int value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion RowVersion


        #region EntityColumns

        /// <summary>
        /// An <see cref="EntityColumn"/> defines an <see cref="Entity"/> level column for queries and expressions.
        /// </summary>
        public new static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeID", typeof(System.Guid), false, true, false, default(FensaFen.Persistence.DataSourceAccessType));

        /// <summary>
        /// An <see cref="EntityColumn"/> defines an <see cref="Entity"/> level column for queries and expressions.
        /// </summary>
        public new static readonly FensaFen.Persistence.EntityColumn RoleTypeKeyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeKey", typeof(string), true, false, false, default(FensaFen.Persistence.DataSourceAccessType));

        /// <summary>
        /// An <see cref="EntityColumn"/> defines an <see cref="Entity"/> level column for queries and expressions.
        /// </summary>
        public new static readonly FensaFen.Persistence.EntityColumn RoleTypeNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeName", typeof(string), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));

        /// <summary>
        /// An <see cref="EntityColumn"/> defines an <see cref="Entity"/> level column for queries and expressions.
        /// </summary>
        public new static readonly FensaFen.Persistence.EntityColumn ControllerTypeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "ControllerType", typeof(string), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));

        /// <summary>
        /// An <see cref="EntityColumn"/> defines an <see cref="Entity"/> level column for queries and expressions.
        /// </summary>
        public new static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RowVersion", typeof(int), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));

        #endregion EntityColumns

    } // class RoleTypeDataRow
} // namespace CYRETIX.Sequoia.BusinessObjectModel
