using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class PreviousDocumentTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    private DataColumn mPreviousDocumentTypeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Initializes a new instance of the PreviousDocumentTypeDataTable class.
    /// </summary>
    public PreviousDocumentTypeDataTable () {
    }


    protected PreviousDocumentTypeDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new PreviousDocumentType(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(PreviousDocumentType);
    }

    public override string DataSourceKeyName { 
      get { 
        return "default"; 
      } 
    }


    public DataColumn PreviousDocumentTypeIDColumn { 
      get { 
        if (mPreviousDocumentTypeIDColumn != null) 
          return mPreviousDocumentTypeIDColumn;
        mPreviousDocumentTypeIDColumn = GetColumn("PreviousDocumentTypeID", true);
        return mPreviousDocumentTypeIDColumn;
      } 
    }

    public DataColumn CodeColumn { 
      get { 
        if (mCodeColumn != null) 
          return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      } 
    }

    public DataColumn DescriptionColumn { 
      get { 
        if (mDescriptionColumn != null) 
          return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      } 
    }

    public DataColumn ModifiedOnColumn { 
      get { 
        if (mModifiedOnColumn != null) 
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      } 
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
      tableMappingInfo.SourceOwnerName = "Declaration";
      tableMappingInfo.SourceTableName = "PreviousDocumentType";
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("PreviousDocumentTypeID", "PreviousDocumentTypeID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");
      mappings.Add("ModifiedOn", "ModifiedOn");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // No customizations defined.
    }
    

    public override void InitColumnProperties() {
      base.InitColumnProperties();

      PreviousDocumentTypeIDColumn.Caption = "PreviousDocumentTypeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }

  }

  #region PreviousDocumentTypeDataRow Class

  /// <summary>
  /// Represents a strongly typed DataRow.
  /// </summary>
  [Serializable()]
  public abstract class PreviousDocumentTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected PreviousDocumentTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    /// <summary>
    /// Gets the typed table to which the row belongs.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public PreviousDocumentTypeDataTable TypedTable { 
      get { 
        return (PreviousDocumentTypeDataTable)Table; 
      } 
    }

    /// <summary>
    /// Returns the type of the Table that the instance is associated with.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(PreviousDocumentTypeDataTable);
    }

    /// <summary>
    /// Gets the user declared SqlWhereClause if it exists; otherwise returns string.Empty.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { 
      get { 
        return ""; 
      } 
    }

    /// <summary>
    /// Gets a value indicating whether the instance should automatically specify SQL Distinct on any Queries that are generated.
    /// </summary>
    /// <value>false</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { 
      get { 
        return false; 
      } 
    }

    /// <summary>
    /// Gets the PreviousDocument entities that represent child records associated with this instance in a parent-child relationship defined by the 'PreviousDocumentType_PreviousDocument' relation.
    /// </summary>
    [RelationProperty("PreviousDocumentType_PreviousDocument", QueryDirection.ForwardReference)]
    public virtual ReadOnlyEntityList<PreviousDocument> PreviousDocuments { 
      get { 
        ReadOnlyEntityList<PreviousDocument> value;
        if (this.GetInterceptor<ReadOnlyEntityList<PreviousDocument>>("PreviousDocuments", GetPreviousDocumentsImpl, out value)) return value;
        return this.GetPreviousDocumentsImpl();
      }
    }
    private ReadOnlyEntityList<PreviousDocument> GetPreviousDocumentsImpl() {
      return GetManagedChildren<PreviousDocument>(EntityRelations.PreviousDocumentType_PreviousDocument); 
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn PreviousDocumentTypeIDColumn { 
      get { 
        return TypedTable.PreviousDocumentTypeIDColumn;
      } 
    }

    /// <remarks>
    /// This table uses a singleton column (the table's single primary key) 
    /// called 'PreviousDocumentTypeID' of type Guid as the system's Memento. 
    /// 
    /// Cached or persisted entities are uniquely identified using a <i>Memento</i>
    /// which is an Object that encapsulates a unique identifier of an entity, which
    /// consists of the system identifier entity type and entity key value(s).
    /// 
    /// To retrieve the data type of this column as defined in the data source,
    /// see the <see cref="PreviousDocumentType.PreviousDocumentTypeIDEntityColumn">PreviousDocumentTypeID entity column</see>.
    /// The corresponding .Net Framework datatype is <see cref="System.Guid">System.Guid</see>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid PreviousDocumentTypeID {
      get { 
        Guid value;
        if (this.GetInterceptor<Guid>("PreviousDocumentTypeID", GetPreviousDocumentTypeIDImpl, out value)) return value;
         return this.GetPreviousDocumentTypeIDImpl(); 
      }
    }
    private Guid GetPreviousDocumentTypeIDImpl() {
      return (Guid)GetColumnValue(PreviousDocumentTypeIDColumn, typeof(Guid), false);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CodeColumn { 
      get { 
        return TypedTable.CodeColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the maximum length of this column as defined in the data source,
    /// see the <see cref="PreviousDocumentType.CodeEntityColumn">Code entity column</see>.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof(String))]
    public virtual string Code {
      get { 
        string value;
        if (this.GetInterceptor<string>("Code", GetCodeImpl, out value)) return value;
         return this.GetCodeImpl(); 
      }
      set { 
        if (!this.SetInterceptor<string>("Code", value, SetCodeImpl)){
          this.SetCodeImpl(value);
        }
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(String), false);
    }
    private void SetCodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn { 
      get { 
        return TypedTable.DescriptionColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the maximum length of this column as defined in the data source,
    /// see the <see cref="PreviousDocumentType.DescriptionEntityColumn">Description entity column</see>.
    /// </remarks>
    [MaxTextLength(60)]
    [DBDataType(typeof(String))]
    public virtual string Description {
      get { 
        string value;
        if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out value)) return value;
         return this.GetDescriptionImpl(); 
      }
      set { 
        if (!this.SetInterceptor<string>("Description", value, SetDescriptionImpl)){
          this.SetDescriptionImpl(value);
        }
      }
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(String), false);
    }
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn { 
      get { 
        return TypedTable.ModifiedOnColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the data type of this column as defined in the data source,
    /// see the <see cref="PreviousDocumentType.ModifiedOnEntityColumn">ModifiedOn entity column</see>.
    /// The corresponding .Net Framework datatype is <see cref="System.DateTime">System.DateTime</see>.
    /// </remarks>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { 
        DateTime? value;
        if (this.GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out value)) return value;
         return this.GetModifiedOnImpl(); 
      }
      set { 
        if (!this.SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)){
          this.SetModifiedOnImpl(value);
        }
      }
    }
    private DateTime? GetModifiedOnImpl() {
      return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    #region EntityColumns class
    /// <summary>
    /// Strongly typed collection of EntityColumn instances that represent properties on the underlying table definition.
    /// </summary>
    /// <remarks>
    /// Instances of EntityColumn provide access to the type metadata for the underlying table's properties.
    /// </remarks>
    /// <para>
    /// Instances of EntityColumn expose by name the following properties defined on this entity:
    /// </para>
    /// <list type="bullet"><item>
    /// <term><see cref="PreviousDocumentType.PreviousDocumentTypeIDEntityColumn">PreviousDocumentTypeIDEntityColumn</see> 
    /// (entity key - singleton)</term>
    /// <description>
    /// <para>Name: PreviousDocumentTypeID</para> 
    /// <para>Type: <see cref="System.Guid">System.Guid</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="PreviousDocumentType.CodeEntityColumn">CodeEntityColumn</see></term>
    /// <description>
    /// <para>Name: Code</para> 
    /// <para>Type: <see cref="System.String">System.String</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="PreviousDocumentType.DescriptionEntityColumn">DescriptionEntityColumn</see></term>
    /// <description>
    /// <para>Name: Description</para> 
    /// <para>Type: <see cref="System.String">System.String</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="PreviousDocumentType.ModifiedOnEntityColumn">ModifiedOnEntityColumn</see></term>
    /// <description>
    /// <para>Name: ModifiedOn</para> 
    /// <para>Type: <see cref="System.DateTime">System.DateTime</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// </list>
    public static readonly EntityColumn PreviousDocumentTypeIDEntityColumn = new EntityColumn(typeof(PreviousDocumentType), "PreviousDocumentTypeID", typeof(Guid), false, true, false, DataSourceAccessType.Always);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(PreviousDocumentType), "Code", typeof(string), false, false, false, DataSourceAccessType.Always);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PreviousDocumentType), "Description", typeof(string), false, false, false, DataSourceAccessType.Always);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(PreviousDocumentType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.Always);
    #endregion
  }
  #endregion
  /// <summary>
  /// Represents an Entity based upon the ReportType table.
  /// </summary>
  [Serializable()]
  public sealed class ReportType : ReportTypeDataRow {

    // This constructor should not be public - it must only be used by DevForce internals.
    private ReportType()
      : this(null) {
    }

    /// <summary>
    /// This constructor is for internal use only.
    /// </summary>
    /// <exclude/>
    public ReportType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

  }

  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class ReportTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    private DataColumn mReportTypeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mNameColumn;
    private DataColumn mIsDeclarationColumn;
    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Initializes a new instance of the ReportTypeDataTable class.
    /// </summary>
    public ReportTypeDataTable () {
    }


    protected ReportTypeDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ReportType(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ReportType);
    }

    public override string DataSourceKeyName { 
      get { 
        return "default"; 
      } 
    }


    public DataColumn ReportTypeIDColumn { 
      get { 
        if (mReportTypeIDColumn != null) 
          return mReportTypeIDColumn;
        mReportTypeIDColumn = GetColumn("ReportTypeID", true);
        return mReportTypeIDColumn;
      } 
    }

    public DataColumn CodeColumn { 
      get { 
        if (mCodeColumn != null) 
          return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      } 
    }

    public DataColumn NameColumn { 
      get { 
        if (mNameColumn != null) 
          return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      } 
    }

    public DataColumn IsDeclarationColumn { 
      get { 
        if (mIsDeclarationColumn != null) 
          return mIsDeclarationColumn;
        mIsDeclarationColumn = GetColumn("IsDeclaration", true);
        return mIsDeclarationColumn;
      } 
    }

    public DataColumn ModifiedOnColumn { 
      get { 
        if (mModifiedOnColumn != null) 
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      } 
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
      tableMappingInfo.SourceOwnerName = "System";
      tableMappingInfo.SourceTableName = "ReportType";
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("ReportTypeID", "ReportTypeID");
      mappings.Add("Code", "Code");
      mappings.Add("Name", "Name");
      mappings.Add("IsDeclaration", "IsDeclaration");
      mappings.Add("ModifiedOn", "ModifiedOn");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // No customizations defined.
    }
    

    public override void InitColumnProperties() {
      base.InitColumnProperties();

      ReportTypeIDColumn.Caption = "ReportTypeID";
      CodeColumn.Caption = "Code";
      NameColumn.Caption = "Name";
      IsDeclarationColumn.Caption = "IsDeclaration";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }

  }

  #region ReportTypeDataRow Class

  /// <summary>
  /// Represents a strongly typed DataRow.
  /// </summary>
  [Serializable()]
  public abstract class ReportTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected ReportTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    /// <summary>
    /// Gets the typed table to which the row belongs.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ReportTypeDataTable TypedTable { 
      get { 
        return (ReportTypeDataTable)Table; 
      } 
    }

    /// <summary>
    /// Returns the type of the Table that the instance is associated with.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(ReportTypeDataTable);
    }

    /// <summary>
    /// Gets the user declared SqlWhereClause if it exists; otherwise returns string.Empty.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { 
      get { 
        return ""; 
      } 
    }

    /// <summary>
    /// Gets a value indicating whether the instance should automatically specify SQL Distinct on any Queries that are generated.
    /// </summary>
    /// <value>false</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { 
      get { 
        return false; 
      } 
    }

    /// <summary>
    /// Gets the SadAcceptanceResponse entities that represent child records associated with this instance in a parent-child relationship defined by the 'ReportType_SadAcceptanceResponse' relation.
    /// </summary>
    [RelationProperty("ReportType_SadAcceptanceResponse", QueryDirection.ForwardReference)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses { 
      get { 
        ReadOnlyEntityList<SadAcceptanceResponse> value;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses", GetSadAcceptanceResponsesImpl, out value)) return value;
        return this.GetSadAcceptanceResponsesImpl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponsesImpl() {
      return GetManagedChildren<SadAcceptanceResponse>(EntityRelations.ReportType_SadAcceptanceResponse); 
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ReportTypeIDColumn { 
      get { 
        return TypedTable.ReportTypeIDColumn;
      } 
    }

    /// <remarks>
    /// This table uses a singleton column (the table's single primary key) 
    /// called 'ReportTypeID' of type Guid as the system's Memento. 
    /// 
    /// Cached or persisted entities are uniquely identified using a <i>Memento</i>
    /// which is an Object that encapsulates a unique identifier of an entity, which
    /// consists of the system identifier entity type and entity key value(s).
    /// 
    /// To retrieve the data type of this column as defined in the data source,
    /// see the <see cref="ReportType.ReportTypeIDEntityColumn">ReportTypeID entity column</see>.
    /// The corresponding .Net Framework datatype is <see cref="System.Guid">System.Guid</see>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid ReportTypeID {
      get { 
        Guid value;
        if (this.GetInterceptor<Guid>("ReportTypeID", GetReportTypeIDImpl, out value)) return value;
         return this.GetReportTypeIDImpl(); 
      }
    }
    private Guid GetReportTypeIDImpl() {
      return (Guid)GetColumnValue(ReportTypeIDColumn, typeof(Guid), false);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CodeColumn { 
      get { 
        return TypedTable.CodeColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the maximum length of this column as defined in the data source,
    /// see the <see cref="ReportType.CodeEntityColumn">Code entity column</see>.
    /// </remarks>
    [MaxTextLength(20)]
    [DBDataType(typeof(String))]
    public virtual string Code {
      get { 
        string value;
        if (this.GetInterceptor<string>("Code", GetCodeImpl, out value)) return value;
         return this.GetCodeImpl(); 
      }
      set { 
        if (!this.SetInterceptor<string>("Code", value, SetCodeImpl)){
          this.SetCodeImpl(value);
        }
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(String), false);
    }
    private void SetCodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NameColumn { 
      get { 
        return TypedTable.NameColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the maximum length of this column as defined in the data source,
    /// see the <see cref="ReportType.NameEntityColumn">Name entity column</see>.
    /// </remarks>
    [MaxTextLength(100)]
    [DBDataType(typeof(String))]
    public virtual string Name {
      get { 
        string value;
        if (this.GetInterceptor<string>("Name", GetNameImpl, out value)) return value;
         return this.GetNameImpl(); 
      }
      set { 
        if (!this.SetInterceptor<string>("Name", value, SetNameImpl)){
          this.SetNameImpl(value);
        }
      }
    }
    private string GetNameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(String), false);
    }
    private void SetNameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn IsDeclarationColumn { 
      get { 
        return TypedTable.IsDeclarationColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the data type of this column as defined in the data source,
    /// see the <see cref="ReportType.IsDeclarationEntityColumn">IsDeclaration entity column</see>.
    /// The corresponding .Net Framework datatype is <see cref="System.Boolean">System.Boolean</see>.
    /// </remarks>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsDeclaration {
      get { 
        Boolean value;
        if (this.GetInterceptor<Boolean>("IsDeclaration", GetIsDeclarationImpl, out value)) return value;
         return this.GetIsDeclarationImpl(); 
      }
      set { 
        if (!this.SetInterceptor<Boolean>("IsDeclaration", value, SetIsDeclarationImpl)){
          this.SetIsDeclarationImpl(value);
        }
      }
    }
    private Boolean GetIsDeclarationImpl() {
      return (Boolean)GetColumnValue(IsDeclarationColumn, typeof(Boolean), false);
    }
    private void SetIsDeclarationImpl(Boolean value) {
      SetColumnValue(IsDeclarationColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn { 
      get { 
        return TypedTable.ModifiedOnColumn;
      } 
    }

    /// <remarks>
    /// To retrieve the data type of this column as defined in the data source,
    /// see the <see cref="ReportType.ModifiedOnEntityColumn">ModifiedOn entity column</see>.
    /// The corresponding .Net Framework datatype is <see cref="System.DateTime">System.DateTime</see>.
    /// </remarks>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { 
        DateTime? value;
        if (this.GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out value)) return value;
         return this.GetModifiedOnImpl(); 
      }
      set { 
        if (!this.SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)){
          this.SetModifiedOnImpl(value);
        }
      }
    }
    private DateTime? GetModifiedOnImpl() {
      return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    #region EntityColumns class
    /// <summary>
    /// Strongly typed collection of EntityColumn instances that represent properties on the underlying table definition.
    /// </summary>
    /// <remarks>
    /// Instances of EntityColumn provide access to the type metadata for the underlying table's properties.
    /// </remarks>
    /// <para>
    /// Instances of EntityColumn expose by name the following properties defined on this entity:
    /// </para>
    /// <list type="bullet"><item>
    /// <term><see cref="ReportType.ReportTypeIDEntityColumn">ReportTypeIDEntityColumn</see> 
    /// (entity key - singleton)</term>
    /// <description>
    /// <para>Name: ReportTypeID</para> 
    /// <para>Type: <see cref="System.Guid">System.Guid</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="ReportType.CodeEntityColumn">CodeEntityColumn</see></term>
    /// <description>
    /// <para>Name: Code</para> 
    /// <para>Type: <see cref="System.String">System.String</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="ReportType.NameEntityColumn">NameEntityColumn</see></term>
    /// <description>
    /// <para>Name: Name</para> 
    /// <para>Type: <see cref="System.String">System.String</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="ReportType.IsDeclarationEntityColumn">IsDeclarationEntityColumn</see></term>
    /// <description>
    /// <para>Name: IsDeclaration</para> 
    /// <para>Type: <see cref="System.Boolean">System.Boolean</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// <item>
    /// <term><see cref="ReportType.ModifiedOnEntityColumn">ModifiedOnEntityColumn</see></term>
    /// <description>
    /// <para>Name: ModifiedOn</para> 
    /// <para>Type: <see cref="System.DateTime">System.DateTime</see></para> 
    /// <para>AccessType: <see cref="DataSourceAccessType.Always">System.Always</see></para></description></item>
    /// </list>
    public static readonly EntityColumn ReportTypeIDEntityColumn = new EntityColumn(typeof(ReportType), "ReportTypeID", typeof(Guid), false, true, false, DataSourceAccessType.Always);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ReportType), "Code", typeof(string), false, false, false, DataSourceAccessType.Always);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ReportType), "Name", typeof(string), false, false, false, DataSourceAccessType.Always);
    public static readonly EntityColumn IsDeclarationEntityColumn = new EntityColumn(typeof(ReportType), "IsDeclaration", typeof(bool), false, false, false, DataSourceAccessType.Always);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ReportType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.Always);
    #endregion
  }
  #endregion
  /// <summary>
  /// Represents an Entity based upon the Representation table.
  /// </summary>
  [Serializable()]
  public sealed class Representation : RepresentationDataRow {

    // This constructor should not be public - it must only be used by DevForce internals.
    private Representation()
      : this(null) {
    }

    /// <summary>
    /// This constructor is for internal use only.
    /// </summary>
    /// <exclude/>
    public Representation(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

  }

  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class RepresentationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    private DataColumn mRepresentationIDColumn;
    private DataColumn mValueColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Initializes a new instance of the RepresentationDataTable class.
    /// </summary>
    public RepresentationDataTable () {
    }


    protected RepresentationDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Representation(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(Representation);
    }

    public override string DataSourceKeyName { 
      get { 
        return "default"; 
      } 
    }


    public DataColumn RepresentationIDColumn { 
      get { 
        if (mRepresentationIDColumn != null) 
          return mRepresentationIDColumn;
        mRepresentationIDColumn = GetColumn("RepresentationID", true);
        return mRepresentationIDColumn;
      } 
    }

    public DataColumn ValueColumn { 
      get { 
        if (mValueColumn != null) 
          return mValueColumn;
        mValueColumn = GetColumn("Value", true);
        return mValueColumn;
      } 
    }

    public DataColumn DescriptionColumn { 
      get { 
        if (mDescriptionColumn != null) 
          return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      } 
    }

    public DataColumn RowVersionColumn { 
      get { 
        if (mRowVersionColumn != null) 
          return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      } 
    }

    public DataColumn ModifiedOnColumn { 
      get { 
        if (mModifiedOnColumn != null) 
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      } 
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
      tableMappingInfo.SourceOwnerName = "Declaration";
      tableMappingInfo.SourceTableName = "Representation";
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("RepresentationID", "RepresentationID");
      mappings.Add("Value", "Value");
      mappings.Add("Description", "Description");
      mappings.Add("RowVersion", "RowVersion");
      mappings.Add("ModifiedOn", "ModifiedOn");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // No customizations defined.
    }
    

    public override void InitColumnProperties() {
      base.InitColumnProperties();

      RepresentationIDColumn.Caption = "RepresentationID";
      ValueColumn.Caption = "Value";
      DescriptionColumn.Caption = "Description";
      RowVersionColumn.Caption = "RowVersion";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }

  }
}
