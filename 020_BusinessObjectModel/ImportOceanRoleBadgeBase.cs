using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    ///<summary>
    ///Type-specific <see cref="TableMappingInfo"/> object for <see cref="ImportOceanRoleBadgeDataTable"/> objects.
    ///</summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class ImportOceanRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        private DataColumn mImportOceanRoleBadgeIDColumn;
        private DataColumn mImportOceanRoleIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mRowVersionColumn;

        ///<summary>
        ///Public base constructor.
        ///</summary>
        public ImportOceanRoleBadgeDataTable(){
        }

        ///<summary>
        ///Protected base constructor.
        ///</summary>
        protected ImportOceanRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        ///<summary>
        ///Called by the framework to create a new <see cref="ImportOceanRoleBadge"/> row from the given builder.
        ///</summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ImportOceanRoleBadge(pRowBuilder);
        }

        ///<summary>
        ///Called by the framework to return the <see cref="System.Type"/> of the <see cref="DataRow" /> associated with this <see cref="DataTable" />.
        ///</summary>
        protected override Type GetRowType() {
            return typeof(ImportOceanRoleBadge);
        }

        ///<summary>
        ///Returns the <see cref="FensaFen.IQ.IqDataSource"/> name containing connection information (defaults to 'default').
        ///</summary>  
        public override string DataSourceKeyName {
            get { return "default"; }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.ImportOceanRoleBadgeID"/> property.
        ///</summary>
        public DataColumn ImportOceanRoleBadgeIDColumn {
            get {
                if (mImportOceanRoleBadgeIDColumn != null)
                    return mImportOceanRoleBadgeIDColumn;
                mImportOceanRoleBadgeIDColumn = GetColumn("ImportOceanRoleBadgeID", true);
                return mImportOceanRoleBadgeIDColumn;
            }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.ImportOceanRoleID"/> property.
        ///</summary>
        public DataColumn ImportOceanRoleIDColumn {
            get {
                if (mImportOceanRoleIDColumn != null)
                    return mImportOceanRoleIDColumn;
                mImportOceanRoleIDColumn = GetColumn("ImportOceanRoleID", true);
                return mImportOceanRoleIDColumn;
            }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.BadgeID"/> property.
        ///</summary>
        public DataColumn BadgeIDColumn {
            get {
                if (mBadgeIDColumn != null)
                    return mBadgeIDColumn;
                mBadgeIDColumn = GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.CreatedOn"/> property.
        ///</summary>
        public DataColumn CreatedOnColumn {
            get {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.CreatedBy"/> property.
        ///</summary>
        public DataColumn CreatedByColumn {
            get {
                if (mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.RowVersion"/> property.
        ///</summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        ///<summary>
        ///Called by the framework to return the <see cref="TableMappingInfo"/> associated with the table.
        ///</summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var mapping = new RdbTableMappingInfo(this){SourceOwnerName = "System", SourceTableName = "ImportOceanRoleBadge", ConcurrencyColumnName = ""};
            mapping.SourceColumnNames = "*";
            var dcm = mapping.TableMapping.ColumnMappings;
            dcm.Clear();
            dcm.Add("ImportOceanRoleBadgeID", "ImportOceanRoleBadgeID");
            dcm.Add("ImportOceanRoleID", "ImportOceanRoleID");
            dcm.Add("BadgeID", "BadgeID");
            dcm.Add("CreatedOn", "CreatedOn");
            dcm.Add("CreatedBy", "CreatedBy");
            dcm.Add("RowVersion", "RowVersion");
            return mapping;
        }
    
        ///<summary>
        ///Used internally after the <see cref="TableMappingInfo"/> is updated.
        ///</summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
    
        ///<summary>
        ///Sets the table specific <see cref="DataColumn.Caption"/> property on all <see cref="DataColumn">DataColumns</see>.
        ///</summary>
        public override void InitColumnProperties() {

            base.InitColumnProperties();
            ImportOceanRoleBadgeIDColumn.Caption = "ImportOceanRoleBadgeID";
            ImportOceanRoleIDColumn.Caption = "ImportOceanRoleID";
            BadgeIDColumn.Caption = "BadgeID";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
    
    ///<summary>
    ///Abstract class that contains most row-specific properties for the "ImportOceanRoleBadge" data row.
    ///</summary>
    [Serializable]
    public abstract class ImportOceanRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity {

        ///<summary>
        ///Protected base constructor.
        ///</summary>
        ///<param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder"/> object used to build the related <see cref="System.Data.DataRow"/>.</param>
        protected ImportOceanRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        ///<summary>
        ///<para>This typed property provides access to the <see cref="ImportOceanRoleBadgeDataTable"/> associated with this row.  </para>
        ///</summary>
        ///<remarks>This property hides the <see cref="System.Data.DataRow.Table"/> property on the base class.</remarks>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new ImportOceanRoleBadgeDataTable TypedTable {
            get { return (ImportOceanRoleBadgeDataTable) Table; }
        }

        ///<summary>
        ///Called by the framework to return the <see cref="System.Type"/> of the <see cref="DataTable" /> associated with this row-specific class.
        ///</summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new static Type GetTableType() {
            return typeof(ImportOceanRoleBadgeDataTable);
        }

        ///<summary>
        ///Query predicate which is applied to the <see cref="ImportOceanRoleBadge"/> entities when they are fetched from the database.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        ///<summary>
        ///Override which forces this entity's results to be distinct.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        ///<summary>
        ///Returns the parent <see cref="Badge"/> for the <see cref="EntityRelation"/> <see cref="EntityRelations.Badge_ImportOceanRoleBadge"/>.
        ///</summary>
        [RelationProperty("Badge_ImportOceanRoleBadge", QueryDirection.ParentQuery)]
        public virtual Badge Badge {
            get{
                Badge value;
                if (GetInterceptor<Badge>("Badge", () => GetBadgeImpl(), out value))
                    return value;
                return GetBadgeImpl();
            }
            set {
                if (!SetInterceptor<Badge>("Badge", 
									value, 
									(newValue) => SetBadgeImpl(newValue)))
                    SetBadgeImpl(value);
            }
        }

        private Badge GetBadgeImpl() {
            return GetParent<Badge>(EntityRelations.Badge_ImportOceanRoleBadge, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetBadgeImpl(Badge value) {
            if (value == null)
                SetNull(BadgeIDColumn);
            else
               SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
        }

        ///<summary>
        ///Returns the parent <see cref="ImportOceanRoleSetting"/> for the <see cref="EntityRelation"/> <see cref="EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge"/>.
        ///</summary>
        [RelationProperty("ImportOceanRoleSetting_ImportOceanRoleBadge", QueryDirection.ParentQuery)]
        public virtual ImportOceanRoleSetting ImportOceanRoleSetting {
            get{
                ImportOceanRoleSetting value;
                if (GetInterceptor<ImportOceanRoleSetting>("ImportOceanRoleSetting", () => GetImportOceanRoleSettingImpl(), out value))
                    return value;
                return GetImportOceanRoleSettingImpl();
            }
            set {
                if (!SetInterceptor<ImportOceanRoleSetting>("ImportOceanRoleSetting", 
									value, 
									(newValue) => SetImportOceanRoleSettingImpl(newValue)))
                    SetImportOceanRoleSettingImpl(value);
            }
        }

        private ImportOceanRoleSetting GetImportOceanRoleSettingImpl() {
            return GetParent<ImportOceanRoleSetting>(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetImportOceanRoleSettingImpl(ImportOceanRoleSetting value) {
            if (value == null)
                SetNull(ImportOceanRoleIDColumn);
            else
               SetColumnValue(ImportOceanRoleIDColumn, value, value.ImportOceanRoleIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRoleSetting"));
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.ImportOceanRoleBadgeID"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ImportOceanRoleBadgeIDColumn {
            get { return TypedTable.ImportOceanRoleBadgeIDColumn; }
        }

        ///<summary>
        ///Gets the <see cref="ImportOceanRoleBadge.ImportOceanRoleBadgeID"/> property.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///ImportOceanRoleBadgeID (PK, uniqueidentifier, not null)
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid ImportOceanRoleBadgeID {
            get{
                Guid value;
                if (GetInterceptor<Guid>("ImportOceanRoleBadgeID", () => GetImportOceanRoleBadgeIDImpl(), out value))
                    return value;
                return GetImportOceanRoleBadgeIDImpl();
            }
        }

        private Guid GetImportOceanRoleBadgeIDImpl() {
            return (Guid) GetColumnValue(ImportOceanRoleBadgeIDColumn, typeof(Guid), false);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.ImportOceanRoleID"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn ImportOceanRoleIDColumn {
            get { return TypedTable.ImportOceanRoleIDColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportOceanRoleBadge.ImportOceanRoleID"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///ImportOceanRoleID (uniqueidentifier, not null)
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid ImportOceanRoleID {
            get{
                Guid value;
                if (GetInterceptor<Guid>("ImportOceanRoleID", () => GetImportOceanRoleIDImpl(), out value))
                    return value;
                return GetImportOceanRoleIDImpl();
            }
            set {
                if (!SetInterceptor<Guid>("ImportOceanRoleID", 
									value, 
									(newValue) => SetImportOceanRoleIDImpl(newValue)))
                    SetImportOceanRoleIDImpl(value);
            }
        }

        private Guid GetImportOceanRoleIDImpl() {
            return (Guid) GetColumnValue(ImportOceanRoleIDColumn, typeof(Guid), false);
        }

        private void SetImportOceanRoleIDImpl(Guid value) {
            SetColumnValue(ImportOceanRoleIDColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.BadgeID"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn BadgeIDColumn {
            get { return TypedTable.BadgeIDColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportOceanRoleBadge.BadgeID"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///BadgeID (uniqueidentifier, not null)
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeID {
            get{
                Guid value;
                if (GetInterceptor<Guid>("BadgeID", () => GetBadgeIDImpl(), out value))
                    return value;
                return GetBadgeIDImpl();
            }
            set {
                if (!SetInterceptor<Guid>("BadgeID", 
									value, 
									(newValue) => SetBadgeIDImpl(newValue)))
                    SetBadgeIDImpl(value);
            }
        }

        private Guid GetBadgeIDImpl() {
            return (Guid) GetColumnValue(BadgeIDColumn, typeof(Guid), false);
        }

        private void SetBadgeIDImpl(Guid value) {
            SetColumnValue(BadgeIDColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.CreatedOn"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get { return TypedTable.CreatedOnColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportOceanRoleBadge.CreatedOn"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///CreatedOn (datetime, not null)
        ///</remarks>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime CreatedOn {
            get{
                DateTime value;
                if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out value))
                    return value;
                return GetCreatedOnImpl();
            }
            set {
                if (!SetInterceptor<DateTime>("CreatedOn", 
									value, 
									(newValue) => SetCreatedOnImpl(newValue)))
                    SetCreatedOnImpl(value);
            }
        }

        private DateTime GetCreatedOnImpl() {
            return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }

        private void SetCreatedOnImpl(DateTime value) {
            SetColumnValue(CreatedOnColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.CreatedBy"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn {
            get { return TypedTable.CreatedByColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportOceanRoleBadge.CreatedBy"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///CreatedBy (nvarchar, not null) [Maximum length: 85]
        ///</remarks>
        [MaxTextLength(85)]
        [DBDataType(typeof(string))]
        public virtual string CreatedBy {
            get{
                string value;
                if (GetInterceptor<string>("CreatedBy", () => GetCreatedByImpl(), out value))
                    return value;
                return GetCreatedByImpl();
            }
            set {
                if (!SetInterceptor<string>("CreatedBy", 
									value, 
									(newValue) => SetCreatedByImpl(newValue)))
                    SetCreatedByImpl(value);
            }
        }

        private string GetCreatedByImpl() {
            return (string) GetColumnValue(CreatedByColumn, typeof(string), false);
        }

        private void SetCreatedByImpl(string value) {
            SetColumnValue(CreatedByColumn, value);
        }

        ///<summary>
        ///Returns the <see cref="DataColumn"/> object associated with the <see cref="ImportOceanRoleBadge.RowVersion"/> property.
        ///</summary>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        ///<summary>
        ///Gets or sets the <see cref="ImportOceanRoleBadge.RowVersion"/> property;  Will trigger property changed notifications.
        ///</summary>
        ///<remarks>
        ///From the ImportOceanRoleBadge table<br />
        ///RowVersion (int, not null)
        ///</remarks>
        [DBDataType(typeof(Int32))]
        public virtual int RowVersion {
            get{
                int value;
                if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out value))
                    return value;
                return GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor<int>("RowVersion", 
									value, 
									(newValue) => SetRowVersionImpl(newValue)))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl() {
            return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
        }

        #region PropertyEntityColumns

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.ImportOceanRoleBadgeID"/> property.
        ///</summary>
        public static readonly EntityColumn ImportOceanRoleBadgeIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "ImportOceanRoleBadgeID", typeof(Guid), false, true, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.ImportOceanRoleID"/> property.
        ///</summary>
        public static readonly EntityColumn ImportOceanRoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "ImportOceanRoleID", typeof(Guid), false, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.BadgeID"/> property.
        ///</summary>
        public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "BadgeID", typeof(Guid), false, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.CreatedOn"/> property.
        ///</summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.CreatedBy"/> property.
        ///</summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "CreatedBy", typeof(string), false, false, false, default(DataSourceAccessType));

        ///<summary>
        ///<see cref="EntityColumn"/> object corresponding to the <see cref="ImportOceanRoleBadge.RowVersion"/> property.
        ///</summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportOceanRoleBadge), "RowVersion", typeof(Int32), false, false, false, default(DataSourceAccessType));

        #endregion

    }
}
