using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Implements the storage and data access logic for the <see cref="DistributedClientSetting"/> entity class.
  /// </summary>
  [Serializable]
  public abstract class DistributedClientSettingDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    protected DistributedClientSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {    }
    
    /// <summary>
    /// Gets the entity's <see cref="DistributedClientSettingDataTable"/>.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DistributedClientSettingDataTable TypedTable {
      get { return (DistributedClientSettingDataTable)Table; }
    }
    
    /// <summary>
    /// Returns the type of <see cref="DistributedClientSettingDataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(DistributedClientSettingDataTable);
    }

    /// <summary>
    /// Gets the column that stores the value of the <see cref="DistributedClientSettingID"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DistributedClientSettingIDColumn {
      get { return this.TypedTable.DistributedClientSettingIDColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DistributedClientSetting"/> entity's <em>DistributedClientSettingID</em> property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DistributedClientSettingID {
      get {
        Guid retValue;
        if (GetInterceptor<Guid>("DistributedClientSettingID", new PropertyGetterCore<Guid>(GetDistributedClientSettingIDImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetDistributedClientSettingIDImpl();
        }
      }
    }
    private Guid GetDistributedClientSettingIDImpl() {
      return (Guid)GetColumnValue(this.DistributedClientSettingIDColumn, typeof(Guid), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="DistributedClientSettingID"/> property.
/// </summary>
public static readonly EntityColumn DistributedClientSettingIDEntityColumn = 
  new EntityColumn(
    typeof(DistributedClientSetting), 
    "DistributedClientSettingID", 
    typeof(Guid), 
    false, 
    true, 
    false, 
    DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="UniqueKey"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn UniqueKeyColumn {
      get { return this.TypedTable.UniqueKeyColumn; }
    }

    /// <summary>
    /// Gets or sets a value of the <see cref="DistributedClientSetting"/> entity's <em>UniqueKey</em> property.
    /// </summary>
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string UniqueKey {
      get {
        string retValue;
        if (GetInterceptor<string>("UniqueKey", new PropertyGetterCore<string>(GetUniqueKeyImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetUniqueKeyImpl();
        }
      }
      set {
        if (!SetInterceptor<string>("UniqueKey", value, new PropertySetterCore<string>(SetUniqueKeyImpl))) {
          SetUniqueKeyImpl(value);
        }
      }
    }
    private string GetUniqueKeyImpl() {
      return (string)GetColumnValue(this.UniqueKeyColumn, typeof(string), false);
    }
    private void SetUniqueKeyImpl(string value) {
      SetColumnValue(this.UniqueKeyColumn, value);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="UniqueKey"/> property.
/// </summary>
public static readonly EntityColumn UniqueKeyEntityColumn = 
  new EntityColumn(
    typeof(DistributedClientSetting), 
    "UniqueKey", 
    typeof(string), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="Setting"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SettingColumn {
      get { return this.TypedTable.SettingColumn; }
    }

    /// <summary>
    /// Gets or sets a value of the <see cref="DistributedClientSetting"/> entity's <em>Setting</em> property.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(string))]
    public virtual string Setting {
      get {
        string retValue;
        if (GetInterceptor<string>("Setting", new PropertyGetterCore<string>(GetSettingImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetSettingImpl();
        }
      }
      set {
        if (!SetInterceptor<string>("Setting", value, new PropertySetterCore<string>(SetSettingImpl))) {
          SetSettingImpl(value);
        }
      }
    }
    private string GetSettingImpl() {
      return (string)GetColumnValue(this.SettingColumn, typeof(string), false);
    }
    private void SetSettingImpl(string value) {
      SetColumnValue(this.SettingColumn, value);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="Setting"/> property.
/// </summary>
public static readonly EntityColumn SettingEntityColumn = 
  new EntityColumn(
    typeof(DistributedClientSetting), 
    "Setting", 
    typeof(string), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets a value that is appended to the end of every select statement used to query for DistributedClientSetting entities.
    ///
    /// </summary>
    /// <remarks>
    /// This property is provided for easy where-clause access. If you need
    /// full control over the where clause you can always override the 
    /// AppendSelectText method.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a value indicating whether select statements should use the "Distinct" keyword.
    /// The default value of this property is false.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

            
    }

    /// <summary>
    /// Implements the storage and data access logic for the types of entity instances that can be stored in a table of type <see cref="DocumentCodeDataTable"/>.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class DocumentCodeDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
    private DataColumn mDocumentCodeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mIsImportColumn;
    private DataColumn mIsExportColumn;
    private DataColumn mIsHeaderLevelColumn;
    private DataColumn mIsItemLevelColumn;

    /// <summary>
    /// Constructs an instance of <see cref="DocumentCodeDataTable"/>.
    /// </summary>
    public DocumentCodeDataTable() {
      
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentCodeDataTable"/> class
    /// with the specified SerializationInfo and StreamingContext.
    /// </summary>
    protected DocumentCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DocumentCode(pRowBuilder);
    }
    
    protected override Type GetRowType() {
      return typeof(DocumentCode);
    }

    /// <summary>
    /// Gets the suggested <see cref="DataSourceKey"/> name that can be used to locate the <see cref="DocumentCode"/> entities in the data source defined for this type.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.DocumentCodeID"/> property.
    /// </summary>
    public DataColumn DocumentCodeIDColumn {
      get {
        if (mDocumentCodeIDColumn != null) {
          return mDocumentCodeIDColumn;
        }
        mDocumentCodeIDColumn = GetColumn("DocumentCodeID", true);
        return mDocumentCodeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.Code"/> property.
    /// </summary>
    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) {
          return mCodeColumn;
        }
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.Description"/> property.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) {
          return mDescriptionColumn;
        }
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.IsImport"/> property.
    /// </summary>
    public DataColumn IsImportColumn {
      get {
        if (mIsImportColumn != null) {
          return mIsImportColumn;
        }
        mIsImportColumn = GetColumn("IsImport", true);
        return mIsImportColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.IsExport"/> property.
    /// </summary>
    public DataColumn IsExportColumn {
      get {
        if (mIsExportColumn != null) {
          return mIsExportColumn;
        }
        mIsExportColumn = GetColumn("IsExport", true);
        return mIsExportColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.IsHeaderLevel"/> property.
    /// </summary>
    public DataColumn IsHeaderLevelColumn {
      get {
        if (mIsHeaderLevelColumn != null) {
          return mIsHeaderLevelColumn;
        }
        mIsHeaderLevelColumn = GetColumn("IsHeaderLevel", true);
        return mIsHeaderLevelColumn;
      }
    }
    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCode.IsItemLevel"/> property.
    /// </summary>
    public DataColumn IsItemLevelColumn {
      get {
        if (mIsItemLevelColumn != null) {
          return mIsItemLevelColumn;
        }
        mIsItemLevelColumn = GetColumn("IsItemLevel", true);
        return mIsItemLevelColumn;
      }
    }
    
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mi = new RdbTableMappingInfo(this);
      mi.SourceOwnerName = "Declaration";
      mi.SourceTableName = "DocumentCode";
      mi.ConcurrencyColumnName = "";
      mi.SourceColumnNames = "*";
      var cms = mi.TableMapping.ColumnMappings;
      cms.Clear();
      cms.Add("DocumentCodeID", "DocumentCodeID");
      cms.Add("Code", "Code");
      cms.Add("Description", "Description");
      cms.Add("IsImport", "IsImport");
      cms.Add("IsExport", "IsExport");
      cms.Add("IsHeaderLevel", "IsHeaderLevel");
      cms.Add("IsItemLevel", "IsItemLevel");
      return mi;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      
    }
    
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.DocumentCodeIDColumn.Caption = @"DocumentCodeID";
      this.CodeColumn.Caption = @"Code";
      this.DescriptionColumn.Caption = @"Description";
      this.IsImportColumn.Caption = @"IsImport";
      this.IsExportColumn.Caption = @"IsExport";
      this.IsHeaderLevelColumn.Caption = @"IsHeaderLevel";
      this.IsItemLevelColumn.Caption = @"IsItemLevel";
    }
  }

  // DocumentCode class

  /// <summary>
  /// Implements the storage and data access logic for the <see cref="DocumentCode"/> entity class.
  /// </summary>
  [Serializable]
  public abstract class DocumentCodeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    protected DocumentCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {    }
    
    /// <summary>
    /// Gets the entity's <see cref="DocumentCodeDataTable"/>.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DocumentCodeDataTable TypedTable {
      get { return (DocumentCodeDataTable)Table; }
    }
    
    /// <summary>
    /// Returns the type of <see cref="DocumentCodeDataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(DocumentCodeDataTable);
    }

    /// <summary>
    /// Gets a value that is appended to the end of every select statement used to query for DocumentCode entities.
    ///
    /// </summary>
    /// <remarks>
    /// This property is provided for easy where-clause access. If you need
    /// full control over the where clause you can always override the 
    /// AppendSelectText method.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a value indicating whether select statements should use the "Distinct" keyword.
    /// The default value of this property is false.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

            
        [RelationProperty("DocumentCode_AllowedDocumentStatus", QueryDirection.ChildQuery)]
        internal virtual ReadOnlyEntityList<AllowedDocumentStatus> AllowedDocumentStatuses {
            get {
                ReadOnlyEntityList<AllowedDocumentStatus> retValue;
                if (GetInterceptor<ReadOnlyEntityList<AllowedDocumentStatus>>("AllowedDocumentStatuses", new PropertyGetterCore<ReadOnlyEntityList<AllowedDocumentStatus>>(GetAllowedDocumentStatusesImpl), out retValue)) {
                    return retValue;
                }
                return GetAllowedDocumentStatusesImpl();
            }
        }

        private ReadOnlyEntityList<AllowedDocumentStatus> GetAllowedDocumentStatusesImpl() {
            return this.GetManagedChildren<AllowedDocumentStatus>(EntityRelations.DocumentCode_AllowedDocumentStatus);
        }

    
        [RelationProperty("DocumentCode_CrmDocument", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CrmDocument> CrmDocuments {
            get {
                ReadOnlyEntityList<CrmDocument> retValue;
                if (GetInterceptor<ReadOnlyEntityList<CrmDocument>>("CrmDocuments", new PropertyGetterCore<ReadOnlyEntityList<CrmDocument>>(GetCrmDocumentsImpl), out retValue)) {
                    return retValue;
                }
                return GetCrmDocumentsImpl();
            }
        }

        private ReadOnlyEntityList<CrmDocument> GetCrmDocumentsImpl() {
            return this.GetManagedChildren<CrmDocument>(EntityRelations.DocumentCode_CrmDocument);
        }

    
    /// <summary>
    /// Gets the column that stores the value of the <see cref="DocumentCodeID"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DocumentCodeIDColumn {
      get { return this.TypedTable.DocumentCodeIDColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>DocumentCodeID</em> property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DocumentCodeID {
      get {
        Guid retValue;
        if (GetInterceptor<Guid>("DocumentCodeID", new PropertyGetterCore<Guid>(GetDocumentCodeIDImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetDocumentCodeIDImpl();
        }
      }
    }
    private Guid GetDocumentCodeIDImpl() {
      return (Guid)GetColumnValue(this.DocumentCodeIDColumn, typeof(Guid), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="DocumentCodeID"/> property.
/// </summary>
public static readonly EntityColumn DocumentCodeIDEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "DocumentCodeID", 
    typeof(Guid), 
    false, 
    true, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="Code"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CodeColumn {
      get { return this.TypedTable.CodeColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>Code</em> property.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(string))]
    public virtual string Code {
      get {
        string retValue;
        if (GetInterceptor<string>("Code", new PropertyGetterCore<string>(GetCodeImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetCodeImpl();
        }
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(this.CodeColumn, typeof(string), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="Code"/> property.
/// </summary>
public static readonly EntityColumn CodeEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "Code", 
    typeof(string), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="Description"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get { return this.TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>Description</em> property.
    /// </summary>
    [MaxTextLength(1500)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string retValue;
        if (GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetDescriptionImpl();
        }
      }
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(this.DescriptionColumn, typeof(string), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="Description"/> property.
/// </summary>
public static readonly EntityColumn DescriptionEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "Description", 
    typeof(string), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="IsImport"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsImportColumn {
      get { return this.TypedTable.IsImportColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>IsImport</em> property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsImport {
      get {
        bool retValue;
        if (GetInterceptor<bool>("IsImport", new PropertyGetterCore<bool>(GetIsImportImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetIsImportImpl();
        }
      }
    }
    private bool GetIsImportImpl() {
      return (bool)GetColumnValue(this.IsImportColumn, typeof(bool), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="IsImport"/> property.
/// </summary>
public static readonly EntityColumn IsImportEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "IsImport", 
    typeof(bool), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="IsExport"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsExportColumn {
      get { return this.TypedTable.IsExportColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>IsExport</em> property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsExport {
      get {
        bool retValue;
        if (GetInterceptor<bool>("IsExport", new PropertyGetterCore<bool>(GetIsExportImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetIsExportImpl();
        }
      }
    }
    private bool GetIsExportImpl() {
      return (bool)GetColumnValue(this.IsExportColumn, typeof(bool), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="IsExport"/> property.
/// </summary>
public static readonly EntityColumn IsExportEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "IsExport", 
    typeof(bool), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="IsHeaderLevel"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsHeaderLevelColumn {
      get { return this.TypedTable.IsHeaderLevelColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>IsHeaderLevel</em> property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsHeaderLevel {
      get {
        bool retValue;
        if (GetInterceptor<bool>("IsHeaderLevel", new PropertyGetterCore<bool>(GetIsHeaderLevelImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetIsHeaderLevelImpl();
        }
      }
    }
    private bool GetIsHeaderLevelImpl() {
      return (bool)GetColumnValue(this.IsHeaderLevelColumn, typeof(bool), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="IsHeaderLevel"/> property.
/// </summary>
public static readonly EntityColumn IsHeaderLevelEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "IsHeaderLevel", 
    typeof(bool), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);

    /// <summary>
    /// Gets the column that stores the value of the <see cref="IsItemLevel"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsItemLevelColumn {
      get { return this.TypedTable.IsItemLevelColumn; }
    }

    /// <summary>
    /// Gets a value of the <see cref="DocumentCode"/> entity's <em>IsItemLevel</em> property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsItemLevel {
      get {
        bool retValue;
        if (GetInterceptor<bool>("IsItemLevel", new PropertyGetterCore<bool>(GetIsItemLevelImpl), out retValue)) {
          return retValue;
        }
        else {
          return GetIsItemLevelImpl();
        }
      }
    }
    private bool GetIsItemLevelImpl() {
      return (bool)GetColumnValue(this.IsItemLevelColumn, typeof(bool), false);
    }

/// <summary>
/// Static instance of entity column info class that defines metadata about the <see cref="IsItemLevel"/> property.
/// </summary>
public static readonly EntityColumn IsItemLevelEntityColumn = 
  new EntityColumn(
    typeof(DocumentCode), 
    "IsItemLevel", 
    typeof(bool), 
    false, 
    false, 
    false, 
    DataSourceAccessType.ReadOnly);
    
    }
}
