/*
 * Binds rows of the Declaration.Template source table to typed objects. TemplateDataTable creates
 * Template rows and maps each of its twelve columns to the source column of the same name, with
 * RowVersion as the concurrency column. TemplateDataRow gives each row typed properties that reach
 * their DataColumn through TypedTable, so all rows of one table share that table's cached column
 * lookups. Each property getter and setter first offers the call to an interceptor and falls back
 * to a private Impl method that reads or writes the column. Three relation properties resolve
 * parent Account, TemplateType and User rows and write their keys back into this row's foreign-key
 * columns.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using System.Xml;
  
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
    
  /// <summary>
  /// Typed table whose rows are Template objects; the column properties below resolve each
  /// DataColumn by name once and keep it in a private field for later calls.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TemplateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Private fields
    
    /// <summary>
    /// Cache fields for the column properties below; each stays null until its property is first
    /// read, after which the same DataColumn is returned without another lookup by name.
    /// </summary>
    private DataColumn mTemplateIDColumn;
    private DataColumn mNameColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mXmlColumn;
    private DataColumn mTemplateTypeIDColumn;
    private DataColumn mAccountIDColumn;
    private DataColumn mNumberOfItemsColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mRowVersionColumn;
    #endregion
    #region Constructors
      
    public TemplateDataTable() : base() {}
    /// <summary>
    /// Deserialization constructor; the base restores the serialized state, and the cache fields
    /// are not set here, so each column property looks its column up again on first use.
    /// </summary>
    protected TemplateDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    #endregion

    #region Overrides
    /// <summary>
    /// Every row this table creates is a Template; GetRowType below must name the same type,
    /// because one override builds rows and the other reports their type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Template(pRowBuilder);
    }
    
    /// <summary>
    /// Kept in step with NewRowFromBuilder; if one changes without the other, the type DataTable is
    /// told about and the rows it actually receives disagree.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(Template);
    }

    #region CreateTableMappingInfo
    /// <summary>
    /// Builds the mapping between this table and the Template table of the Declaration owner, with
    /// RowVersion as the concurrency column and "*" as the source column list.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mapping = new RdbTableMappingInfo(this) {SourceOwnerName = "Declaration", SourceTableName = "Template"};
      mapping.ConcurrencyColumnName = "RowVersion";
      mapping.SourceColumnNames = "*";
      // The column mappings live on the TableMapping of the new mapping info, so the edits below
      // change the mapping that is returned.
      var tableMapping = mapping.TableMapping;
      var columnMappings = tableMapping.ColumnMappings;
      
      // Clearing first makes the collection hold exactly the twelve pairs below, whatever
      // TableMapping started with; a column added to the table needs a matching line here.
      columnMappings.Clear();
      columnMappings.Add("TemplateID", "TemplateID");
      columnMappings.Add("Name", "Name");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("Xml", "Xml");
      columnMappings.Add("TemplateTypeID", "TemplateTypeID");
      columnMappings.Add("AccountID", "AccountID");
      columnMappings.Add("NumberOfItems", "NumberOfItems");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("RowVersion", "RowVersion");
      return mapping;
    }
    /// <summary>
    /// The RowVersion entry is assigned after the base call, so it replaces whatever the base put
    /// there. It maps RowVersion's update value to the expression RowVersion+1; when that
    /// expression is applied, a row stored with RowVersion 3 becomes 4, whatever value the row
    /// holds in memory.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion
    
    #endregion

    /// <summary>
    /// Returns the fixed key "default" for every instance of this table; overriding it is the only
    /// way to point Template rows at another key.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    	
    #region Columns
    /// <summary>
    /// Resolves the TemplateID column by name on first read and caches it in mTemplateIDColumn. The
    /// other eleven column properties follow the same pattern, each with its own field and column
    /// name.
    /// </summary>
    public DataColumn TemplateIDColumn {
      get {
        if (mTemplateIDColumn != null) return mTemplateIDColumn;
        mTemplateIDColumn = GetColumn("TemplateID", true);
        return mTemplateIDColumn;
      }
    }
    
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }
    
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    
    public DataColumn XmlColumn {
      get {
        if (mXmlColumn != null) return mXmlColumn;
        mXmlColumn = GetColumn("Xml", true);
        return mXmlColumn;
      }
    }
    
    public DataColumn TemplateTypeIDColumn {
      get {
        if (mTemplateTypeIDColumn != null) return mTemplateTypeIDColumn;
        mTemplateTypeIDColumn = GetColumn("TemplateTypeID", true);
        return mTemplateTypeIDColumn;
      }
    }
    
    public DataColumn AccountIDColumn {
      get {
        if (mAccountIDColumn != null) return mAccountIDColumn;
        mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }
    
    public DataColumn NumberOfItemsColumn {
      get {
        if (mNumberOfItemsColumn != null) return mNumberOfItemsColumn;
        mNumberOfItemsColumn = GetColumn("NumberOfItems", true);
        return mNumberOfItemsColumn;
      }
    }
    
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }
    
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }
    
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }
    
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion
      #region InitColumnProperties
    /// <summary>
    /// Calls the base first, then sets each column's caption to its own column name; reading the
    /// column properties here also fills their cache fields.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      
      this.TemplateIDColumn.Caption = "TemplateID";
      this.NameColumn.Caption = "Name";
      this.DescriptionColumn.Caption = "Description";
      this.XmlColumn.Caption = "Xml";
      this.TemplateTypeIDColumn.Caption = "TemplateTypeID";
      this.AccountIDColumn.Caption = "AccountID";
      this.NumberOfItemsColumn.Caption = "NumberOfItems";
      this.CreatedByColumn.Caption = "CreatedBy";
      this.CreatedOnColumn.Caption = "CreatedOn";
      this.ModifiedByColumn.Caption = "ModifiedBy";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.RowVersionColumn.Caption = "RowVersion";}
    #endregion
  }
  /// <summary>
  /// Abstract row base that adds typed access to the twelve columns and three parent relations; the
  /// table itself creates concrete Template rows through NewRowFromBuilder.
  /// </summary>
  [Serializable]
  public abstract class TemplateDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected TemplateDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #region Parent Row Properties
    	
      
    /// <summary>
    /// Gets the appropriately typed DataTable to which this DataRow belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public new TemplateDataTable TypedTable {
      // Casts Table to TemplateDataTable; a row held by a table of any other type throws
      // InvalidCastException here, and so does every column property below, since they all go
      // through this cast.
      get { return (TemplateDataTable)Table; }
    }
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(TemplateDataTable);
    }
    
    /// <summary>
    /// Gets the SQL where clause generated by the QueryBuilder to query this row's entity.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }
    
    /// <summary>
    /// Gets a value indicating whether the SQL DISTINCT clause is required by the query which returned this row.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    /// <summary>
    /// Parent Account through the Account_Template relation. The getter calls GetAccountImpl itself
    /// only when GetInterceptor returns false. The setter runs SetAccountImpl only when
    /// SetInterceptor returns false, and it also hands the interceptor that delegate so the
    /// interceptor can call it. Every property in this class uses this same pattern.
    /// </summary>
    [RelationProperty("Account_Template", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get {
        Account result;
        if (GetInterceptor<Account>("Account", GetAccountImpl, out result)) {
          return result;
        }
        return GetAccountImpl();
      }
      set {
        if (!SetInterceptor<Account>("Account", value, SetAccountImpl)) {
          SetAccountImpl(value);
        }
      }
    }

    private Account GetAccountImpl() {
      // Queries the parent with PersistenceManager's default query strategy on each read; this
      // class keeps no cached parent.
      return GetParent<Account>(EntityRelations.Account_Template, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAccountImpl(Account value) {
      // A null parent clears AccountID with SetNull. Otherwise SetColumnValue gets the parent and
      // the parent's AccountIDColumn as the source of this row's AccountID. In both cases the
      // notification names "Account", the relation, not the column.
      if (value == null) {
        SetNull(this.AccountIDColumn);
      } else {
        SetColumnValue(this.AccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }
    
    /// <summary>
    /// Parent TemplateType through TemplateType_Template, with the same interceptor pattern as
    /// Account.
    /// </summary>
    [RelationProperty("TemplateType_Template", QueryDirection.ParentQuery)]
    public virtual TemplateType TemplateType {
      get {
        TemplateType result;
        if (GetInterceptor<TemplateType>("TemplateType", GetTemplateTypeImpl, out result)) {
          return result;
        }
        return GetTemplateTypeImpl();
      }
      set {
        if (!SetInterceptor<TemplateType>("TemplateType", value, SetTemplateTypeImpl)) {
          SetTemplateTypeImpl(value);
        }
      }
    }

    private TemplateType GetTemplateTypeImpl() {
      return GetParent<TemplateType>(EntityRelations.TemplateType_Template, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetTemplateTypeImpl(TemplateType value) {
      // Clears TemplateTypeID for a null parent. Otherwise it takes the key from the parent's
      // TemplateTypeIDColumn, then raises PropertyChanged for "TemplateType".
      if (value == null) {
        SetNull(this.TemplateTypeIDColumn);
      } else {
        SetColumnValue(this.TemplateTypeIDColumn, value, value.TemplateTypeIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TemplateType"));
    }
    
    /// <summary>
    /// Parent User through User_Template; this relation is carried by the CreatedBy column, not by
    /// a column named after the user.
    /// </summary>
    [RelationProperty("User_Template", QueryDirection.ParentQuery)]
    public virtual User User {
      get {
        User result;
        if (GetInterceptor<User>("User", GetUserImpl, out result)) {
          return result;
        }
        return GetUserImpl();
      }
      set {
        if (!SetInterceptor<User>("User", value, SetUserImpl)) {
          SetUserImpl(value);
        }
      }
    }

    private User GetUserImpl() {
      return GetParent<User>(EntityRelations.User_Template, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetUserImpl(User value) {
      // Assigning a User rewrites CreatedBy from the parent's UserIDColumn, so this setter and the
      // CreatedBy setter change the same column; a null User clears CreatedBy.
      if (value == null) {
        SetNull(this.CreatedByColumn);
      } else {
        SetColumnValue(this.CreatedByColumn, value, value.UserIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("User"));
    }

    #endregion

    #region Column Properties

    /// <summary>
    /// Gets the DataColumn object for the TemplateID property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TemplateIDColumn { 
      get { return TypedTable.TemplateIDColumn; } 
    }

    /// <summary>
    /// Read-only: with no setter, the interceptor is consulted only on reads, and this class offers
    /// no typed way to change TemplateID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TemplateID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("TemplateID", GetTemplateIDImpl, out result)) {
          return result;
        }
        return GetTemplateIDImpl();
      }
    }

    private Guid GetTemplateIDImpl() {
      // The third GetColumnValue argument is false here and true only for Description, AccountID,
      // NumberOfItems, ModifiedBy and ModifiedOn. Those are exactly the five columns whose
      // EntityColumn definitions at the end of the class pass true as the fourth argument.
      return (Guid)GetColumnValue(this.TemplateIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Gets the DataColumn object for the Name property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NameColumn { 
      get { return TypedTable.NameColumn; } 
    }

    /// <summary>
    /// MaxTextLength gives Name a 200-character limit, but the setter hands the value straight to
    /// SetColumnValue, so no length check happens in this class.
    /// </summary>
    [MaxTextLength(200)]
    [DBDataType(typeof(String))]
    public virtual string Name {
      get {
        string result;
        if (GetInterceptor<string>("Name", GetNameImpl, out result)) {
          return result;
        }
        return GetNameImpl();
      }
      set {
        if (!SetInterceptor<string>("Name", value, SetNameImpl)) {
          SetNameImpl(value);
        }
      }
    }

    private string GetNameImpl() {
      return (string)GetColumnValue(this.NameColumn, typeof(String), false);
    }

    private void SetNameImpl(string value) {
      SetColumnValue(this.NameColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the Description property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn { 
      get { return TypedTable.DescriptionColumn; } 
    }

    /// <summary>
    /// Same length limit as Name, but read with true as the third argument, so Description follows
    /// the five-column group described at TemplateID.
    /// </summary>
    [MaxTextLength(200)]
    [DBDataType(typeof(String))]
    public virtual string Description {
      get {
        string result;
        if (GetInterceptor<string>("Description", GetDescriptionImpl, out result)) {
          return result;
        }
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) {
          SetDescriptionImpl(value);
        }
      }
    }

    private string GetDescriptionImpl() {
      return (string)GetColumnValue(this.DescriptionColumn, typeof(String), true);
    }

    private void SetDescriptionImpl(string value) {
      SetColumnValue(this.DescriptionColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the Xml property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn XmlColumn { 
      get { return TypedTable.XmlColumn; } 
    }

    /// <summary>
    /// Same pattern as Name, with only the MaxTextLength value different. The setter stores the
    /// string as given without parsing it as XML.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual string Xml {
      get {
        string result;
        if (GetInterceptor<string>("Xml", GetXmlImpl, out result)) {
          return result;
        }
        return GetXmlImpl();
      }
      set {
        if (!SetInterceptor<string>("Xml", value, SetXmlImpl)) {
          SetXmlImpl(value);
        }
      }
    }

    private string GetXmlImpl() {
      return (string)GetColumnValue(this.XmlColumn, typeof(String), false);
    }

    private void SetXmlImpl(string value) {
      SetColumnValue(this.XmlColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the TemplateTypeID property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TemplateTypeIDColumn { 
      get { return TypedTable.TemplateTypeIDColumn; } 
    }

    /// <summary>
    /// Writing TemplateTypeID directly sets the same column that the TemplateType relation setter
    /// writes.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TemplateTypeID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("TemplateTypeID", GetTemplateTypeIDImpl, out result)) {
          return result;
        }
        return GetTemplateTypeIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("TemplateTypeID", value, SetTemplateTypeIDImpl)) {
          SetTemplateTypeIDImpl(value);
        }
      }
    }

    private Guid GetTemplateTypeIDImpl() {
      return (Guid)GetColumnValue(this.TemplateTypeIDColumn, typeof(Guid), false);
    }

    private void SetTemplateTypeIDImpl(Guid value) {
      SetColumnValue(this.TemplateTypeIDColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the AccountID property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountIDColumn { 
      get { return TypedTable.AccountIDColumn; } 
    }

    /// <summary>
    /// Nullable like its column. A null set here goes to SetColumnValue as null, while the Account
    /// setter clears the same column with SetNull instead.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? AccountID {
      get {
        Guid? result;
        if (GetInterceptor<Guid?>("AccountID", GetAccountIDImpl, out result)) {
          return result;
        }
        return GetAccountIDImpl();
      }
      set {
        if (!SetInterceptor<Guid?>("AccountID", value, SetAccountIDImpl)) {
          SetAccountIDImpl(value);
        }
      }
    }

    private Guid? GetAccountIDImpl() {
      return (Guid?)GetColumnValue(this.AccountIDColumn, typeof(Guid), true);
    }

    private void SetAccountIDImpl(Guid? value) {
      SetColumnValue(this.AccountIDColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the NumberOfItems property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NumberOfItemsColumn { 
      get { return TypedTable.NumberOfItemsColumn; } 
    }

    /// <summary>
    /// Stored as an int? that changes only when set; nothing in this class derives it from Xml or
    /// from TemplateItem objects.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual int? NumberOfItems {
      get {
        int? result;
        if (GetInterceptor<int?>("NumberOfItems", GetNumberOfItemsImpl, out result)) {
          return result;
        }
        return GetNumberOfItemsImpl();
      }
      set {
        if (!SetInterceptor<int?>("NumberOfItems", value, SetNumberOfItemsImpl)) {
          SetNumberOfItemsImpl(value);
        }
      }
    }

    private int? GetNumberOfItemsImpl() {
      return (int?)GetColumnValue(this.NumberOfItemsColumn, typeof(Int32), true);
    }

    private void SetNumberOfItemsImpl(int? value) {
      SetColumnValue(this.NumberOfItemsColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the CreatedBy property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn { 
      get { return TypedTable.CreatedByColumn; } 
    }

    /// <summary>
    /// Same column as the User relation; see SetUserImpl.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get {
        Guid result;
        if (GetInterceptor<Guid>("CreatedBy", GetCreatedByImpl, out result)) {
          return result;
        }
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor<Guid>("CreatedBy", value, SetCreatedByImpl)) {
          SetCreatedByImpl(value);
        }
      }
    }

    private Guid GetCreatedByImpl() {
      return (Guid)GetColumnValue(this.CreatedByColumn, typeof(Guid), false);
    }

    private void SetCreatedByImpl(Guid value) {
      SetColumnValue(this.CreatedByColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the CreatedOn property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn { 
      get { return TypedTable.CreatedOnColumn; } 
    }

    /// <summary>
    /// CreatedOn and CreatedBy are non-nullable and ModifiedOn and ModifiedBy are nullable. This
    /// class fills none of the four automatically.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime result;
        if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out result)) {
          return result;
        }
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
          SetCreatedOnImpl(value);
        }
      }
    }

    private DateTime GetCreatedOnImpl() {
      return (DateTime)GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(this.CreatedOnColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the ModifiedBy property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn { 
      get { return TypedTable.ModifiedByColumn; } 
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get {
        Guid? result;
        if (GetInterceptor<Guid?>("ModifiedBy", GetModifiedByImpl, out result)) {
          return result;
        }
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor<Guid?>("ModifiedBy", value, SetModifiedByImpl)) {
          SetModifiedByImpl(value);
        }
      }
    }

    private Guid? GetModifiedByImpl() {
      return (Guid?)GetColumnValue(this.ModifiedByColumn, typeof(Guid), true);
    }

    private void SetModifiedByImpl(Guid? value) {
      SetColumnValue(this.ModifiedByColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the ModifiedOn property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn { 
      get { return TypedTable.ModifiedOnColumn; } 
    }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get {
        DateTime? result;
        if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out result)) {
          return result;
        }
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) {
          SetModifiedOnImpl(value);
        }
      }
    }

    /// <summary>
    /// Cast to DateTime? because the read passes true, so a row without a value yields null rather
    /// than a default date.
    /// </summary>
    private DateTime? GetModifiedOnImpl() {
      return (DateTime?)GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true);
    }

    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(this.ModifiedOnColumn, value); 
    }
    /// <summary>
    /// Gets the DataColumn object for the RowVersion property in a typesafe manner.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn { 
      get { return TypedTable.RowVersionColumn; } 
    }

    /// <summary>
    /// This is the concurrency column named in CreateTableMappingInfo. The setter writes the
    /// in-memory value, while UpdateTableMappingInfo maps the stored update to RowVersion+1.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual int RowVersion {
      get {
        int result;
        if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result)) {
          return result;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
          SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      return (int)GetColumnValue(this.RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(int value) {
      SetColumnValue(this.RowVersionColumn, value); 
    }
    #endregion // Column Properties

    /// <summary>
    /// Static column descriptors, one per column, all bound to typeof(Template) and ReadWrite. The
    /// fourth argument is true for the same five columns whose getters pass true to GetColumnValue,
    /// and the fifth is true only for TemplateID.
    /// </summary>
    public static readonly EntityColumn TemplateIDEntityColumn = new EntityColumn(typeof(Template), "TemplateID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Template), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Template), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn XmlEntityColumn = new EntityColumn(typeof(Template), "Xml", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TemplateTypeIDEntityColumn = new EntityColumn(typeof(Template), "TemplateTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(Template), "AccountID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NumberOfItemsEntityColumn = new EntityColumn(typeof(Template), "NumberOfItems", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Template), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Template), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Template), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Template), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Template), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
