using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Auto generated class to represent the rows of the DepRoleSetting table in the Rdb database.
    /// </summary>
    /// <remarks>
    /// PLEASE DO NOT MANUALLY EDIT THIS FILE. To customize the EntityType, modify the <see cref="DepRoleSetting" /> class.
    /// </remarks>
    [Serializable()]
    abstract public class DepRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {
    
        /// <summary>
        /// Constructs the DepRoleSetting and is marked protected and abstract.
        /// </summary>
        protected DepRoleSettingDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
    
        /// <summary>
        /// For the IRdbEntity interface. Provides access to the typed parent table, DepRoleSettingDataTable.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DepRoleSettingDataTable TypedTable {
            get { return (DepRoleSettingDataTable) this.Table; }
        }
        
        /// <summary>
        /// Gets the CLR type of the parent table typed DataTable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(DepRoleSettingDataTable);
        }
        

        #region Table-level Settings
        
        

        /// <summary>
        /// Gets any data source specific filter clause to be appended to the generated SQL query.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// If true SQL queries for DepRoleSetting entities will include a SELECT DISTINCT.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        #endregion
        
        #region Relationships
    
        /// <summary>
        /// Parent DepRole of this DepRoleSetting based on the DepRole_DepRoleSetting relationship.
        /// </summary>
        [RelationProperty("DepRole_DepRoleSetting", QueryDirection.ParentQuery)]
        public virtual DepRole DepRole {
            get {
                DepRole vValue;
                if (GetInterceptor<DepRole>("DepRole", new PropertyGetterCore<DepRole>(GetDepRoleImpl), out vValue)) {
                    return vValue;
                }
                return GetDepRoleImpl();
            }
            set {
                if (!SetInterceptor<DepRole>("DepRole", value, new PropertySetterCore<DepRole>(SetDepRoleImpl))) {
                    SetDepRoleImpl(value);
                }
            }
        }
        private DepRole GetDepRoleImpl() {
            return GetParent<DepRole>(EntityRelations.DepRole_DepRoleSetting, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetDepRoleImpl(DepRole value) {
            if (value == null) {
                SetNull(this.RoleIDColumn);
            } else {
                SetColumnValue(this.RoleIDColumn, value, value.DepRoleIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
        }
            

        /// <summary>
        /// Children DepRoleBadges of this DepRoleSetting based on the DepRoleSetting_DepRoleBadge relationship.
        /// </summary>
        [RelationProperty("DepRoleSetting_DepRoleBadge", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DepRoleBadge> DepRoleBadges {
            get {
                ReadOnlyEntityList<DepRoleBadge> vValue;
                if (GetInterceptor<ReadOnlyEntityList<DepRoleBadge>>("DepRoleBadges", 
                    new PropertyGetterCore<ReadOnlyEntityList<DepRoleBadge>>(GetDepRoleBadgesImpl), out vValue)) {
                    return vValue;
                }
                return GetDepRoleBadgesImpl();
            }
        }
        
        private ReadOnlyEntityList<DepRoleBadge> GetDepRoleBadgesImpl() {
            return GetManagedChildren<DepRoleBadge>(EntityRelations.DepRoleSetting_DepRoleBadge);
        }
        #endregion

        #region Columns


        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DepRoleIDColumn {
            get { return this.TypedTable.DepRoleIDColumn; }
        }


        /// <summary>
        /// Gets the DepRoleID for this DepRoleSetting.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid DepRoleID {
            get {
                Guid vValue;
                if (GetInterceptor<Guid>("DepRoleID", new PropertyGetterCore<Guid>(GetDepRoleIDImpl), out vValue)) {
                    return vValue;
                }
                return GetDepRoleIDImpl();
            }
        }
        private Guid GetDepRoleIDImpl() {
            return (Guid)this.GetColumnValue(DepRoleIDColumn, typeof(Guid), false);
        }


        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleIDColumn {
            get { return this.TypedTable.RoleIDColumn; }
        }


        /// <summary>
        /// Gets or sets the RoleID for this DepRoleSetting.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid RoleID {
            get {
                Guid vValue;
                if (GetInterceptor<Guid>("RoleID", new PropertyGetterCore<Guid>(GetRoleIDImpl), out vValue)) {
                    return vValue;
                }
                return GetRoleIDImpl();
            }
            set {
                if (!SetInterceptor<Guid>("RoleID", value, new PropertySetterCore<Guid>(SetRoleIDImpl))) {
                    SetRoleIDImpl(value);
                }
            }
        }
        private Guid GetRoleIDImpl() {
            return (Guid)this.GetColumnValue(RoleIDColumn, typeof(Guid), false);
        }
        private void SetRoleIDImpl(Guid value) {
            this.SetColumnValue(RoleIDColumn, value);
        }


        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NameColumn {
            get { return this.TypedTable.NameColumn; }
        }


        /// <summary>
        /// Gets or sets the Name for this DepRoleSetting.
        /// </summary>
        [MaxTextLength(35)]        
        [DBDataType(typeof(String))]
        public virtual String Name {
            get {
                String vValue;
                if (GetInterceptor<String>("Name", new PropertyGetterCore<String>(GetNameImpl), out vValue)) {
                    return vValue;
                }
                return GetNameImpl();
            }
            set {
                if (!SetInterceptor<String>("Name", value, new PropertySetterCore<String>(SetNameImpl))) {
                    SetNameImpl(value);
                }
            }
        }
        private String GetNameImpl() {
            return (String)this.GetColumnValue(NameColumn, typeof(String), false);
        }
        private void SetNameImpl(String value) {
            this.SetColumnValue(NameColumn, value);
        }


        /// <summary>
        /// Gets the typed column for database mapping or LINQ usage.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return this.TypedTable.RowVersionColumn; }
        }


        /// <summary>
        /// Gets or sets the RowVersion for this DepRoleSetting.
        /// </summary>
        [DBDataType(typeof(Int32))]
        public virtual Int32 RowVersion {
            get {
                Int32 vValue;
                if (GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out vValue)) {
                    return vValue;
                }
                return GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl))) {
                    SetRowVersionImpl(value);
                }
            }
        }
        private Int32 GetRowVersionImpl() {
            return (Int32)this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }
        private void SetRowVersionImpl(Int32 value) {
            this.SetColumnValue(RowVersionColumn, value);
        }
        #endregion

        #region Column EntityColumns

        /// <summary>DepRoleID EntityColumn.</summary>
        public static readonly EntityColumn DepRoleIDEntityColumn =
                new EntityColumn(typeof(DepRoleSetting),"DepRoleID",typeof(Guid),false,true,false);

        /// <summary>RoleID EntityColumn.</summary>
        public static readonly EntityColumn RoleIDEntityColumn =
                new EntityColumn(typeof(DepRoleSetting),"RoleID",typeof(Guid),false,false,false);

        /// <summary>Name EntityColumn.</summary>
        public static readonly EntityColumn NameEntityColumn =
                new EntityColumn(typeof(DepRoleSetting),"Name",typeof(String),false,false,false);

        /// <summary>RowVersion EntityColumn.</summary>
        public static readonly EntityColumn RowVersionEntityColumn =
                new EntityColumn(typeof(DepRoleSetting),"RowVersion",typeof(Int32),false,false,false);


        #endregion
    }    
}
