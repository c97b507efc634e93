/*
 * Maps the System.ImportOceanRoleSetting database table onto a typed DataTable whose rows are
 * ImportOceanRoleSetting objects, and gives those rows typed access to five columns and three
 * relations. The table creates each row through NewRowFromBuilder and resolves each DataColumn by
 * name the first time it is used, then caches it. It also builds a mapping that copies each source
 * column to a data column of the same name, and makes updates write RowVersion+1. Each row
 * property first offers the call to GetInterceptor or SetInterceptor under its own name, and
 * otherwise falls back to a private Impl method that reads or writes the column through the typed
 * table. The relation setters write the foreign-key column and then raise PropertyChanged under
 * the relation's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    // Strongly typed collection of domain objects.
    [Serializable]
    [BindingBrowsable(false)]
    public class ImportOceanRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// Does no setup of its own. Columns are resolved lazily by the column properties below,
        /// and the mapping is built by CreateTableMappingInfo.
        /// </summary>
        public ImportOceanRoleSettingDataTable() {
        }
  
        #region Serialization Code
        /// <summary>
        /// Deserialization constructor for the [Serializable] type. It passes pInfo and pContext
        /// straight to the base table constructor.
        /// </summary>
        protected ImportOceanRoleSettingDataTable(SerializationInfo pInfo, 
          StreamingContext pContext) : base(pInfo, pContext) {}
        #endregion     
    
        /// <summary>
        /// The DataTable machinery calls this for every new row, so each row of this table is an
        /// ImportOceanRoleSetting. GetRowType below names the same type, and the two must stay in
        /// step.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ImportOceanRoleSetting(pRowBuilder); 
        }

        protected override Type GetRowType() {
            return typeof(ImportOceanRoleSetting);          
        }

        /// <summary>
        /// Key that selects the data source for this table. Here it is the fixed key "default".
        /// </summary>
        public override string DataSourceKeyName {
            get {return "default";}
        }

        
        #region Column Properties
        /// <summary>
        /// Cached column reference. It stays null until ImportOceanRoleIDColumn is first read. The
        /// same lazy pattern is used for each of the five column fields in this region.
        /// </summary>
        private DataColumn mImportOceanRoleIDColumn;
        /// <summary>Gets and sets the ImportOceanRoleID column.</summary>
        public DataColumn ImportOceanRoleIDColumn {
            get {
                if (mImportOceanRoleIDColumn != null) {return mImportOceanRoleIDColumn;}
                // Looks the column up by name only once, and later reads return the cached field.
                // A renamed database column must therefore be renamed here, in the mapping below
                // and in InitColumnProperties together.
                mImportOceanRoleIDColumn = GetColumn("ImportOceanRoleID", true);
                return mImportOceanRoleIDColumn;
            }
        }

        private DataColumn mRoleIDColumn;
        /// <summary>Gets and sets the RoleID column.</summary>
        public DataColumn RoleIDColumn {
            get {
                if (mRoleIDColumn != null) {return mRoleIDColumn;}
                // RoleID is the foreign key that the ImportOceanRole relation setter on the row
                // writes.
                mRoleIDColumn = GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }

        private DataColumn mNameColumn;
        /// <summary>Gets and sets the Name column.</summary>
        public DataColumn NameColumn {
            get {
                if (mNameColumn != null) {return mNameColumn;}
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
            }
        }

        private DataColumn mDefaultRepresentationIDColumn;
        /// <summary>Gets and sets the DefaultRepresentationID column.</summary>
        public DataColumn DefaultRepresentationIDColumn {
            get {
                if (mDefaultRepresentationIDColumn != null) {return mDefaultRepresentationIDColumn;}
                // DefaultRepresentationID is the key that the DefaultRepresentation relation
                // setter on the row writes.
                mDefaultRepresentationIDColumn = GetColumn("DefaultRepresentationID", true);
                return mDefaultRepresentationIDColumn;
            }
        }

        private DataColumn mRowVersionColumn;
        /// <summary>Gets and sets the RowVersion column.</summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) {return mRowVersionColumn;}
                // This is also the column whose update expression UpdateTableMappingInfo replaces.
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        #endregion



        #region TableMappingInfo Property
        /// <summary>
        /// Builds the mapping from the database table to this DataTable: first the source owner and
        /// table name, then the column pairs.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tmi = new RdbTableMappingInfo(this);
            // source mapping
            tmi.SourceOwnerName = "System";
            tmi.SourceTableName = "ImportOceanRoleSetting";
            tmi.ConcurrencyColumnName = "";
            // The asterisk requests every source column rather than a named list.
            tmi.SourceColumnNames = "*";

            // target mapping
            var cols = tmi.TableMapping.ColumnMappings;
            // Clears whatever mappings the TableMappingInfo starts with, so exactly the five pairs
            // below remain. Each pair maps a source column to the data column of the same name.
            cols.Clear();

            cols.Add("ImportOceanRoleID", "ImportOceanRoleID");
            cols.Add("RoleID", "RoleID");
            cols.Add("Name", "Name");
            cols.Add("DefaultRepresentationID", "DefaultRepresentationID");
            cols.Add("RowVersion", "RowVersion");

            return tmi;
        }

        /// <summary>
        /// Runs the base update first and then sets the RowVersion entry, so this expression
        /// replaces anything the base stored under that key.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            var tmi = this.TableMappingInfo;
            // Maps the RowVersion column to the expression RowVersion+1. On update the column is
            // computed from its own stored value plus one, for example 4 becomes 5.
            tmi.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }
        #endregion

        /// <summary>
        /// Base initialisation runs first. Each Caption assignment then reads a column property,
        /// which also fills that property's cached field. Every caption is the raw column name.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            ImportOceanRoleIDColumn.Caption = "ImportOceanRoleID"; 
            RoleIDColumn.Caption = "RoleID"; 
            NameColumn.Caption = "Name"; 
            DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID"; 
            RowVersionColumn.Caption = "RowVersion"; 
        }
    }

    // Domain object class that wraps a data row.
    [Serializable]
    public abstract class ImportOceanRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {

        /// <summary>
        /// Rows are built only from a DataRowBuilder, which the table supplies through
        /// NewRowFromBuilder.
        /// </summary>
        protected ImportOceanRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
        }

        #region Type Accessor 
        /// <summary>
        /// Hides the base Table with the typed table. The cast throws InvalidCastException if the
        /// row belongs to a table of another type.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ImportOceanRoleSettingDataTable TypedTable {
            get { return (ImportOceanRoleSettingDataTable) base.Table; }
        }
        /// <summary>
        /// Static lookup of the table type paired with this row type, so no instance is needed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()  {
            return typeof(ImportOceanRoleSettingDataTable);
        }
        #endregion

        #region Sql Properties and Methods
        /// <summary>
        /// Virtual hooks that a subclass can override to change the SQL built for this entity. Here
        /// they return an empty string and false.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion

        
        #region Relations 
        /// <summary>
        /// Parent relation reached through the RoleID key. If an interceptor registered under
        /// "ImportOceanRole" reports true, its out value is returned. Otherwise
        /// GetImportOceanRoleImpl runs. The setter calls SetImportOceanRoleImpl only when
        /// SetInterceptor returns false, so an interceptor that handles the set owns the change.
        /// </summary>
        [RelationProperty("ImportOceanRole_ImportOceanRoleSetting", QueryDirection.ParentQuery)]
        public virtual ImportOceanRole ImportOceanRole {
            get {
                ImportOceanRole value;
                if (this.GetInterceptor("ImportOceanRole", () => GetImportOceanRoleImpl(), out value))
                    return value;
                return GetImportOceanRoleImpl();
            }
            set {
                if (!this.SetInterceptor("ImportOceanRole", value, (v) => SetImportOceanRoleImpl(v))) 
                    SetImportOceanRoleImpl(value);
            }
        }
        
        ImportOceanRole GetImportOceanRoleImpl() {
            // Resolves the parent through the named relation, using the persistence manager's
            // default query strategy.
            return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_ImportOceanRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// A null value clears RoleID. Any other value copies RoleID from the parent's
        /// RoleIDColumn. In both cases this method raises PropertyChanged for "ImportOceanRole" and
        /// not for "RoleID".
        /// </summary>
        void SetImportOceanRoleImpl(ImportOceanRole value) {
            if (value == null) SetNull(RoleIDColumn);
            else SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
        }
        
        /// <summary>
        /// Uses the same interceptor pattern as ImportOceanRole, but this relation is keyed on
        /// DefaultRepresentationID.
        /// </summary>
        [RelationProperty("Representation_ImportOceanRoleSetting", QueryDirection.ParentQuery)]
        public virtual Representation DefaultRepresentation {
            get {
                Representation value;
                if (this.GetInterceptor("DefaultRepresentation", () => GetDefaultRepresentationImpl(), out value))
                    return value;
                return GetDefaultRepresentationImpl();
            }
            set {
                if (!this.SetInterceptor("DefaultRepresentation", value, (v) => SetDefaultRepresentationImpl(v))) 
                    SetDefaultRepresentationImpl(value);
            }
        }
        
        Representation GetDefaultRepresentationImpl() {
            return GetParent<Representation>(EntityRelations.Representation_ImportOceanRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// A null value clears DefaultRepresentationID, whose property is nullable. Any other value
        /// copies the parent's RepresentationIDColumn value. PropertyChanged is raised for
        /// "DefaultRepresentation".
        /// </summary>
        void SetDefaultRepresentationImpl(Representation value) {
            if (value == null) SetNull(DefaultRepresentationIDColumn);
            else SetColumnValue(DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("DefaultRepresentation"));
        }

        /// <summary>
        /// Child list with no setter. The interceptor may supply it; otherwise GetManagedChildren
        /// returns the badges linked through the ImportOceanRoleSetting_ImportOceanRoleBadge
        /// relation.
        /// </summary>
        [RelationProperty("ImportOceanRoleSetting_ImportOceanRoleBadge", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ImportOceanRoleBadge> ImportOceanRoleBadges { get {
            ReadOnlyEntityList<ImportOceanRoleBadge> value;
            if (this.GetInterceptor("ImportOceanRoleBadges", () => GetImportOceanRoleBadgesImpl(), out value))
                return value;
            return GetImportOceanRoleBadgesImpl();
        } }
        ReadOnlyEntityList<ImportOceanRoleBadge> GetImportOceanRoleBadgesImpl() {
            return GetManagedChildren<ImportOceanRoleBadge>(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge);
        }

        #endregion

        #region Properties
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ImportOceanRoleIDColumn { get { return TypedTable.ImportOceanRoleIDColumn; } }
        /// <summary>
        /// The key is offered with a getter only. Its EntityColumn below is the only one whose
        /// fifth argument is true.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ImportOceanRoleID { get {
            System.Guid value;
            if (this.GetInterceptor("ImportOceanRoleID", () => GetImportOceanRoleIDImpl(), out value))
                return value;
            return GetImportOceanRoleIDImpl();
        } }
        System.Guid GetImportOceanRoleIDImpl() {
            // Passes false as the third argument and casts the result straight to Guid.
            return (System.Guid)(GetColumnValue(ImportOceanRoleIDColumn, typeof(System.Guid), false));
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RoleIDColumn { get { return TypedTable.RoleIDColumn; } }
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid RoleID {
            get {
                System.Guid value;
                if (this.GetInterceptor("RoleID", () => GetRoleIDImpl(), out value))
                    return value;
                return GetRoleIDImpl();
            }
            set {
                if (!this.SetInterceptor("RoleID", value, (v) => SetRoleIDImpl(v))) 
                    SetRoleIDImpl(value);
            }
        }
        System.Guid GetRoleIDImpl() {
            return (System.Guid)(GetColumnValue(RoleIDColumn, typeof(System.Guid), false));
        }
        void SetRoleIDImpl(System.Guid value) {
            SetColumnValue(RoleIDColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }
        /// <summary>
        /// The attribute declares a maximum length of 10 for Name.
        /// </summary>
        [MaxTextLength(10)]
        [DBDataType(typeof(string))]
        public virtual string Name {
            get {
                string value;
                if (this.GetInterceptor("Name", () => GetNameImpl(), out value))
                    return value;
                return GetNameImpl();
            }
            set {
                if (!this.SetInterceptor("Name", value, (v) => SetNameImpl(v))) 
                    SetNameImpl(value);
            }
        }
        string GetNameImpl() {
            return (string)(GetColumnValue(NameColumn, typeof(string), false));
        }
        void SetNameImpl(string value) {
            SetColumnValue(NameColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultRepresentationIDColumn { get { return TypedTable.DefaultRepresentationIDColumn; } }
        /// <summary>
        /// The only column property typed Nullable&lt;Guid&gt;. Its EntityColumn below is the only
        /// one whose fourth argument is true.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> DefaultRepresentationID {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("DefaultRepresentationID", () => GetDefaultRepresentationIDImpl(), out value))
                    return value;
                return GetDefaultRepresentationIDImpl();
            }
            set {
                if (!this.SetInterceptor("DefaultRepresentationID", value, (v) => SetDefaultRepresentationIDImpl(v))) 
                    SetDefaultRepresentationIDImpl(value);
            }
        }
        System.Nullable<System.Guid> GetDefaultRepresentationIDImpl() {
            // Passes true as the third argument, unlike the other columns, which matches the
            // Nullable<Guid> result. The type argument is still plain Guid.
            return (System.Nullable<System.Guid>)(GetColumnValue(DefaultRepresentationIDColumn, typeof(System.Guid), true));
        }
        void SetDefaultRepresentationIDImpl(System.Nullable<System.Guid> value) {
            SetColumnValue(DefaultRepresentationIDColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }
        /// <summary>
        /// Can be set in memory. On update, however, the table mapping computes this column as
        /// RowVersion+1.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
                int value;
                if (this.GetInterceptor("RowVersion", () => GetRowVersionImpl(), out value))
                    return value;
                return GetRowVersionImpl();
            }
            set {
                if (!this.SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v))) 
                    SetRowVersionImpl(value);
            }
        }
        int GetRowVersionImpl() {
            return (int)(GetColumnValue(RowVersionColumn, typeof(int), false));
        }
        void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion

        #region EntityQuery Fields
        
        /// <summary>
        /// Static column descriptors for entity queries, each naming the row type, the column name
        /// and the CLR type. The fourth argument is true only for DefaultRepresentationID and the
        /// fifth only for ImportOceanRoleID. All five are ReadWrite.
        /// </summary>
        public static readonly EntityColumn ImportOceanRoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "ImportOceanRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DefaultRepresentationIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "DefaultRepresentationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
