/*
 * Binds the ImportAirRoleSetting table (owner "System") to a typed DataTable and an abstract typed
 * row, so its seven columns can be read and written as typed properties. The table looks up each
 * DataColumn by name the first time it is asked for and keeps it, and the row's column properties
 * hand back those same instances. CreateTableMappingInfo links every column to a source column of
 * the same name and names RowVersion as the concurrency column. Each row property goes first
 * through the base class's interceptor and falls back to a private Impl method that reads or
 * writes the column. Two parent relations write foreign-key columns, one child relation reads
 * badges, and static EntityColumn descriptors list the seven columns by name and type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Typed table whose rows are ImportAirRoleSetting objects; the column properties below are what
  /// InitColumnProperties, the row class and the relation setters use to reach the underlying
  /// DataColumns.
  /// </summary>
  [Serializable()]
  [FensaFen.Util.BindingBrowsable(false)]
public class ImportAirRoleSettingDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
    
    /// <summary>
    /// Each of the seven cached column fields stays null until its property is first read, and is
    /// then reused on every later read.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mImportAirRoleIDColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mRoleIDColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mNameColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mDefaultRepresentationIDColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mDefaultImportersDanColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mDefaultAgentsDanColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mRowVersionColumn;
    
    public ImportAirRoleSettingDataTable() {
    }
    
    /// <summary>
    /// Deserialization constructor; it only passes pInfo and pContext to the base, so every cached
    /// column field starts null again and is looked up afresh on first use.
    /// </summary>
    protected ImportAirRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
            base(pInfo, pContext) {
    }
    
    /// <summary>
    /// Rows built for this table are ImportAirRoleSetting instances, which is why TypedTable on the
    /// row can cast its Table back to this type.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ImportAirRoleSetting(pRowBuilder);
    }
    
    /// <summary>
    /// Must name the same type NewRowFromBuilder creates, since DataTable uses it as the row type
    /// of this table.
    /// </summary>
    protected override System.Type GetRowType() {
      return typeof(ImportAirRoleSetting);
    }
    
    /// <summary>
    /// Every instance of this table reports the data source key "default"; no other key can come
    /// from this override.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    
    /// <summary>
    /// Lazy lookup: the first read calls GetColumn("ImportAirRoleID", true) and stores the result,
    /// later reads return the stored column. If GetColumn returned null, the field would stay null
    /// and the next read would look the column up again.
    /// </summary>
    public System.Data.DataColumn ImportAirRoleIDColumn {
      get {
        if ((mImportAirRoleIDColumn != null)) {
          return mImportAirRoleIDColumn;
        }
        mImportAirRoleIDColumn = this.GetColumn("ImportAirRoleID", true);
        return mImportAirRoleIDColumn;
      }
    }
    
    public System.Data.DataColumn RoleIDColumn {
      get {
        if ((mRoleIDColumn != null)) {
          return mRoleIDColumn;
        }
        mRoleIDColumn = this.GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }
    
    public System.Data.DataColumn NameColumn {
      get {
        if ((mNameColumn != null)) {
          return mNameColumn;
        }
        mNameColumn = this.GetColumn("Name", true);
        return mNameColumn;
      }
    }
    
    public System.Data.DataColumn DefaultRepresentationIDColumn {
      get {
        if ((mDefaultRepresentationIDColumn != null)) {
          return mDefaultRepresentationIDColumn;
        }
        mDefaultRepresentationIDColumn = this.GetColumn("DefaultRepresentationID", true);
        return mDefaultRepresentationIDColumn;
      }
    }
    
    public System.Data.DataColumn DefaultImportersDanColumn {
      get {
        if ((mDefaultImportersDanColumn != null)) {
          return mDefaultImportersDanColumn;
        }
        mDefaultImportersDanColumn = this.GetColumn("DefaultImportersDan", true);
        return mDefaultImportersDanColumn;
      }
    }
    
    public System.Data.DataColumn DefaultAgentsDanColumn {
      get {
        if ((mDefaultAgentsDanColumn != null)) {
          return mDefaultAgentsDanColumn;
        }
        mDefaultAgentsDanColumn = this.GetColumn("DefaultAgentsDan", true);
        return mDefaultAgentsDanColumn;
      }
    }
    
    /// <summary>
    /// RowVersion is also the column named as the concurrency column in CreateTableMappingInfo.
    /// </summary>
    public System.Data.DataColumn RowVersionColumn {
      get {
        if ((mRowVersionColumn != null)) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = this.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    /// <summary>
    /// Builds the mapping between this DataTable and the System.ImportAirRoleSetting source table;
    /// the column names here must match the names the column properties pass to GetColumn.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo(){
        RdbTableMappingInfo m = new RdbTableMappingInfo(this){
            SourceOwnerName = "System", 
            SourceTableName = "ImportAirRoleSetting"
        };
        // RowVersion is named as the concurrency column, the same column the row's RowVersion
        // property reads and writes.
        m.ConcurrencyColumnName = "RowVersion";
        m.SourceColumnNames = "*";
        DataColumnMappingCollection cols = m.TableMapping.ColumnMappings;
        // Clearing first leaves exactly the seven mappings added below, whatever the mapping
        // collection held before.
        cols.Clear();
        // Each DataColumnMappingCollection.Add pairs a source column with a DataTable column;
        // every pair here uses the same name on both sides, so renaming a column means changing
        // both arguments and the matching GetColumn call.
        cols.Add("ImportAirRoleID", "ImportAirRoleID");
        cols.Add("RoleID", "RoleID");
        cols.Add("Name", "Name");
        cols.Add("DefaultRepresentationID", "DefaultRepresentationID");
        cols.Add("DefaultImportersDan", "DefaultImportersDan");
        cols.Add("DefaultAgentsDan", "DefaultAgentsDan");
        cols.Add("RowVersion", "RowVersion");
        return m;
    }
    
    protected override void UpdateTableMappingInfo(){
        base.UpdateTableMappingInfo();
    }
    
    /// <summary>
    /// Runs the base setup first, so the captions set here replace any the base assigned. Reading
    /// each column property also resolves and caches all seven columns.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.ImportAirRoleIDColumn.Caption = "ImportAirRoleID";
      this.RoleIDColumn.Caption = "RoleID";
      this.NameColumn.Caption = "Name";
      this.DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID";
      this.DefaultImportersDanColumn.Caption = "DefaultImportersDan";
      this.DefaultAgentsDanColumn.Caption = "DefaultAgentsDan";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }

  /// <summary>
  /// Abstract row type for this table; each value property calls GetInterceptor or SetInterceptor
  /// and runs its private Impl method only when the interceptor does not handle the call.
  /// </summary>
  [Serializable()]
public abstract class ImportAirRoleSettingDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
    
    /// <summary>
    /// A DataRowBuilder has no public constructor, so rows of this type are only made through a
    /// table's NewRowFromBuilder.
    /// </summary>
    protected ImportAirRoleSettingDataRow(System.Data.DataRowBuilder pRowBuilder) : 
            base(pRowBuilder) {
    }
    
    /// <summary>
    /// Retrieves the typed Table object that the 
    /// current row belongs to.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public new ImportAirRoleSettingDataTable TypedTable {
      // Casts the row's Table to the typed table; a row whose table is some other type would throw
      // InvalidCastException here.
      get {
        return ((ImportAirRoleSettingDataTable)(base.Table));
      }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static new System.Type GetTableType() {
        return typeof(ImportAirRoleSettingDataTable);
    }
    
    [FensaFen.Util.BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    
    [FensaFen.Util.BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// Parent relation ImportAirRole_ImportAirRoleSetting. Reading goes through GetInterceptor,
    /// which may supply the value itself; when it returns false, GetImportAirRoleImpl is called.
    /// </summary>
    [RelationProperty("ImportAirRole_ImportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole ImportAirRole {
      get {
         CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole retVal;
         if (this.GetInterceptor("ImportAirRole", new Entity.PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole>(GetImportAirRoleImpl), out retVal))
            return retVal;
         else
            return this.GetImportAirRoleImpl();
      }
      set {
         // When SetInterceptor returns false, the value goes to SetImportAirRoleImpl; when it
         // returns true, this code writes nothing.
         if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole>("ImportAirRole", value, new Entity.PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole>(this.SetImportAirRoleImpl)))
            this.SetImportAirRoleImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole GetImportAirRoleImpl() {
      // Finds the parent through the ImportAirRole_ImportAirRoleSetting relation, using the
      // persistence manager's default query strategy.
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ImportAirRole_ImportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetImportAirRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole value) {
      // The foreign key lives in RoleID: null clears it, while a parent copies its ImportAirRoleID
      // column into RoleID. For example, a parent whose ImportAirRoleID is G leaves RoleID equal
      // to G.
      if (value == null)
        this.SetNull(this.RoleIDColumn);
      else
        this.SetColumnValue(this.RoleIDColumn, value, value.ImportAirRoleIDColumn);
      // The change is reported under the relation name "ImportAirRole", not under "RoleID", even
      // though RoleID is the column written.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ImportAirRole"));
    }

    /// <summary>
    /// The Representation relation is stored in DefaultRepresentationID, not in a column named
    /// after the relation.
    /// </summary>
    [RelationProperty("Representation_ImportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.Representation Representation {
      get {
         CYRETIX.Sequoia.BusinessObjectModel.Representation retVal;
         if (this.GetInterceptor("Representation", new Entity.PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.Representation>(GetRepresentationImpl), out retVal))
            return retVal;
         else
            return this.GetRepresentationImpl();
      }
      set {
         if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Representation>("Representation", value, new Entity.PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.Representation>(this.SetRepresentationImpl)))
            this.SetRepresentationImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.Representation GetRepresentationImpl() {
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.Representation>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.Representation_ImportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Null clears DefaultRepresentationID; otherwise the parent's RepresentationID column value is
    /// copied into it, and the change is reported as "Representation".
    /// </summary>
    private void SetRepresentationImpl(CYRETIX.Sequoia.BusinessObjectModel.Representation value) {
      if (value == null)
        this.SetNull(this.DefaultRepresentationIDColumn);
      else
        this.SetColumnValue(this.DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Representation"));
    }

    /// <summary>
    /// Child relation to ImportAirRoleBadge, read-only and protected, so only this class and its
    /// subclasses can read it.
    /// </summary>
    [RelationProperty("ImportAirRoleSetting_ImportAirRoleBadge", QueryDirection.ChildQuery)]
    protected virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRoleBadge> ImportAirRoleBadges {
      get {
         FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRoleBadge> retVal;
         if (this.GetInterceptor("ImportAirRoleBadges", new Entity.PropertyGetterCore<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRoleBadge>>(GetImportAirRoleBadgesImpl), out retVal))
            return retVal;
         else
            return this.GetImportAirRoleBadgesImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRoleBadge> GetImportAirRoleBadgesImpl() {
      // Loads the badges related through ImportAirRoleSetting_ImportAirRoleBadge as a
      // ReadOnlyEntityList; this code offers no way to add or remove badges through it.
      return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.ImportAirRoleBadge>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ImportAirRoleSetting_ImportAirRoleBadge);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn ImportAirRoleIDColumn {
      get {
        return TypedTable.ImportAirRoleIDColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportAirRoleID {
      get {
         System.Guid retVal;
         if (this.GetInterceptor("ImportAirRoleID", new Entity.PropertyGetterCore<System.Guid>(GetImportAirRoleIDImpl), out retVal))
            return retVal;
         else
            return this.GetImportAirRoleIDImpl();
      }
    }

    private System.Guid GetImportAirRoleIDImpl() {
      // The false flag is passed for every non-nullable column. The result is unboxed straight to
      // Guid, so a null coming back from GetColumnValue would throw NullReferenceException during
      // the cast.
      return ((System.Guid)(this.GetColumnValue(this.ImportAirRoleIDColumn, typeof(System.Guid), false)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn RoleIDColumn {
      get {
        return TypedTable.RoleIDColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get {
         System.Guid retVal;
         if (this.GetInterceptor("RoleID", new Entity.PropertyGetterCore<System.Guid>(GetRoleIDImpl), out retVal))
            return retVal;
         else
            return this.GetRoleIDImpl();
      }
      set {
         if (!this.SetInterceptor<System.Guid>("RoleID", value, new Entity.PropertySetterCore<System.Guid>(this.SetRoleIDImpl)))
            this.SetRoleIDImpl(value);
      }
    }

    private System.Guid GetRoleIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false)));
    }
    
    private void SetRoleIDImpl(System.Guid value) {
      this.SetColumnValue(this.RoleIDColumn, ((object)(value)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn NameColumn {
      get {
        return TypedTable.NameColumn;
      }
    }

    /// <summary>
    /// Declares a 30-character limit for Name; SetNameImpl writes the value without checking its
    /// length.
    /// </summary>
    [FensaFen.Util.MaxTextLength(30)]
    [FensaFen.Util.DBDataType(typeof(string))]
    public virtual string Name {
      get {
         string retVal;
         if (this.GetInterceptor("Name", new Entity.PropertyGetterCore<string>(GetNameImpl), out retVal))
            return retVal;
         else
            return this.GetNameImpl();
      }
      set {
         if (!this.SetInterceptor<string>("Name", value, new Entity.PropertySetterCore<string>(this.SetNameImpl)))
            this.SetNameImpl(value);
      }
    }

    private string GetNameImpl() {
      return ((string)(this.GetColumnValue(this.NameColumn, typeof(string), false)));
    }
    
    private void SetNameImpl(string value) {
      this.SetColumnValue(this.NameColumn, ((object)(value)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn DefaultRepresentationIDColumn {
      get {
        return TypedTable.DefaultRepresentationIDColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DefaultRepresentationID {
      get {
         System.Guid? retVal;
         if (this.GetInterceptor("DefaultRepresentationID", new Entity.PropertyGetterCore<System.Guid?>(GetDefaultRepresentationIDImpl), out retVal))
            return retVal;
         else
            return this.GetDefaultRepresentationIDImpl();
      }
      set {
         if (!this.SetInterceptor<System.Guid?>("DefaultRepresentationID", value, new Entity.PropertySetterCore<System.Guid?>(this.SetDefaultRepresentationIDImpl)))
            this.SetDefaultRepresentationIDImpl(value);
      }
    }

    private System.Guid? GetDefaultRepresentationIDImpl() {
      // This is the only getter that passes true and casts to Guid?, so a null result becomes a
      // Guid? with no value instead of throwing. The type argument stays typeof(Guid), not Guid?.
      return ((System.Guid?)(this.GetColumnValue(this.DefaultRepresentationIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetDefaultRepresentationIDImpl(System.Guid? value) {
      // Boxing a Guid? without a value yields a null reference, so assigning null passes null to
      // SetColumnValue; a Guid? holding G passes a boxed G.
      this.SetColumnValue(this.DefaultRepresentationIDColumn, ((object)(value)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn DefaultImportersDanColumn {
      get {
        return TypedTable.DefaultImportersDanColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool DefaultImportersDan {
      get {
         bool retVal;
         if (this.GetInterceptor("DefaultImportersDan", new Entity.PropertyGetterCore<bool>(GetDefaultImportersDanImpl), out retVal))
            return retVal;
         else
            return this.GetDefaultImportersDanImpl();
      }
      set {
         if (!this.SetInterceptor<bool>("DefaultImportersDan", value, new Entity.PropertySetterCore<bool>(this.SetDefaultImportersDanImpl)))
            this.SetDefaultImportersDanImpl(value);
      }
    }

    private bool GetDefaultImportersDanImpl() {
      return ((bool)(this.GetColumnValue(this.DefaultImportersDanColumn, typeof(bool), false)));
    }
    
    private void SetDefaultImportersDanImpl(bool value) {
      this.SetColumnValue(this.DefaultImportersDanColumn, ((object)(value)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn DefaultAgentsDanColumn {
      get {
        return TypedTable.DefaultAgentsDanColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool DefaultAgentsDan {
      get {
         bool retVal;
         if (this.GetInterceptor("DefaultAgentsDan", new Entity.PropertyGetterCore<bool>(GetDefaultAgentsDanImpl), out retVal))
            return retVal;
         else
            return this.GetDefaultAgentsDanImpl();
      }
      set {
         if (!this.SetInterceptor<bool>("DefaultAgentsDan", value, new Entity.PropertySetterCore<bool>(this.SetDefaultAgentsDanImpl)))
            this.SetDefaultAgentsDanImpl(value);
      }
    }

    private bool GetDefaultAgentsDanImpl() {
      return ((bool)(this.GetColumnValue(this.DefaultAgentsDanColumn, typeof(bool), false)));
    }
    
    private void SetDefaultAgentsDanImpl(bool value) {
      this.SetColumnValue(this.DefaultAgentsDanColumn, ((object)(value)));
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
         int retVal;
         if (this.GetInterceptor("RowVersion", new Entity.PropertyGetterCore<int>(GetRowVersionImpl), out retVal))
            return retVal;
         else
            return this.GetRowVersionImpl();
      }
      set {
         if (!this.SetInterceptor<int>("RowVersion", value, new Entity.PropertySetterCore<int>(this.SetRowVersionImpl)))
            this.SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl() {
      return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
    }
    
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, ((object)(value)));
    }

    /// <summary>
    /// Static descriptors, one per column, each naming ImportAirRoleSetting, the column name and
    /// its CLR type. ImportAirRoleID is the only one whose second flag is true, and it is also the
    /// only column without a property setter.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ImportAirRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "ImportAirRoleID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn RoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "RoleID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "Name", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// The only descriptor whose first flag is true, matching the only nullable property; its type
    /// is typeof(Guid), as in the DBDataType attribute and the GetColumnValue call.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DefaultRepresentationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "DefaultRepresentationID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn DefaultImportersDanEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "DefaultImportersDan", typeof(bool), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn DefaultAgentsDanEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "DefaultAgentsDan", typeof(bool), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ImportAirRoleSetting), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
  }
  
  // ImportAirRoleSetting: a second copy of the entity class stood here; the fuller one (with Badges) is in ImportAirRoleSetting.cs
}
