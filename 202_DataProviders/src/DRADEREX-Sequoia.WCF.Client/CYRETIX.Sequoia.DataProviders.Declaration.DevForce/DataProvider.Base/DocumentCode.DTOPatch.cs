/*
 * Defines the typed DataTable and the abstract typed row for document codes, stored in the
 * Declaration.DocumentCode source. The table builds DocumentCode rows, caches each DataColumn on
 * first lookup, maps every column to a source column of the same name and sets captions. The row
 * class exposes each column as a virtual property. A getter first asks GetInterceptor and falls
 * back to a private Impl method, which reads the column through the table's cached DataColumn. A
 * setter tries SetInterceptor before writing. The row also exposes the DocumentCode_CpcMeasures
 * child list and static EntityColumn descriptors that give each column's type and flags.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Table for DocumentCode rows; the row properties below reach its cached column accessors
  /// through TypedTable.
  /// </summary>
  [FensaFen.Util.BindingBrowsable(false)]
  [Serializable()]
  public class DocumentCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

    /// <summary>
    /// Cached column lookups; each stays null until its accessor first runs.
    /// </summary>
    private DataColumn mDocumentCodeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mNameColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mIsImportColumn;
    private DataColumn mIsExportColumn;
    private DataColumn mIsHeaderLevelColumn;
    private DataColumn mIsItemLevelColumn;
    private DataColumn mModifiedOnColumn;

    public DocumentCodeDataTable() { }

    protected DocumentCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// The builder creates DocumentCode instances, the same type GetRowType returns, so both must
    /// change together.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DocumentCode(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(DocumentCode);
    }

    public override string DataSourceKeyName => "default";

    /// <summary>
    /// On first use the ?? looks the column up by name and stores it in its field; later reads
    /// return the stored column.
    /// </summary>
    public DataColumn DocumentCodeIDColumn => mDocumentCodeIDColumn ?? (mDocumentCodeIDColumn = GetColumn("DocumentCodeID", true));

    public DataColumn CodeColumn => mCodeColumn ?? (mCodeColumn = GetColumn("Code", true));

    public DataColumn NameColumn => mNameColumn ?? (mNameColumn = GetColumn("Name", true));

    public DataColumn DescriptionColumn => mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true));

    public DataColumn IsImportColumn => mIsImportColumn ?? (mIsImportColumn = GetColumn("IsImport", true));

    public DataColumn IsExportColumn => mIsExportColumn ?? (mIsExportColumn = GetColumn("IsExport", true));

    public DataColumn IsHeaderLevelColumn => mIsHeaderLevelColumn ?? (mIsHeaderLevelColumn = GetColumn("IsHeaderLevel", true));

    public DataColumn IsItemLevelColumn => mIsItemLevelColumn ?? (mIsItemLevelColumn = GetColumn("IsItemLevel", true));

    public DataColumn ModifiedOnColumn => mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true));

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Declaration", SourceTableName = "DocumentCode"
      };
      info.ConcurrencyColumnName = ""; 
      info.SourceColumnNames =  "*";
      DataColumnMappingCollection cMappings = info.TableMapping.ColumnMappings;
      // Clearing first leaves only the nine explicit mappings below, each from a column to the
      // source column of the same name.
      cMappings.Clear();
      cMappings.Add("DocumentCodeID","DocumentCodeID");
      cMappings.Add("Code","Code");
      cMappings.Add("Name","Name");
      cMappings.Add("Description","Description");
      cMappings.Add("IsImport","IsImport");
      cMappings.Add("IsExport","IsExport");
      cMappings.Add("IsHeaderLevel","IsHeaderLevel");
      cMappings.Add("IsItemLevel","IsItemLevel");
      cMappings.Add("ModifiedOn","ModifiedOn");
      return info;
    }

    /// <summary>
    /// Only calls the base, so unlike the Document table it adds no ColumnUpdateMap entry of its
    /// own.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Accessing each column property here also fills its cached field; each caption equals the
    /// column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      DocumentCodeIDColumn.Caption = "DocumentCodeID";
      CodeColumn.Caption = "Code";
      NameColumn.Caption = "Name";
      DescriptionColumn.Caption = "Description";
      IsImportColumn.Caption = "IsImport";
      IsExportColumn.Caption = "IsExport";
      IsHeaderLevelColumn.Caption = "IsHeaderLevel";
      IsItemLevelColumn.Caption = "IsItemLevel";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }
  }

  /// <summary>
  /// Abstract base for DocumentCode rows; every column property reads and writes through the owning
  /// DocumentCodeDataTable.
  /// </summary>
  [Serializable()]
  public abstract class DocumentCodeDataRow : DeclarationBusinessObjectBase, IRdbEntity {

    protected DocumentCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts base.Table, so the cast throws InvalidCastException if the row belongs to a table of
    /// another type.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DocumentCodeDataTable TypedTable => (DocumentCodeDataTable)base.Table;

    /// <summary>
    /// Static and marked new, so it hides the base version only when called through this type, not
    /// through a base-typed reference.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() => typeof(DocumentCodeDataTable);

    /// <summary>
    /// Virtual, so a subclass can supply its own clause; this class returns an empty one.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause => "";

    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct => false;

    /// <summary>
    /// The attribute ties this list to the DocumentCode_CpcMeasures relation as a child query; an
    /// interceptor may supply the list instead of CpcMeasuresListImpl.
    /// </summary>
    [RelationProperty("DocumentCode_CpcMeasures", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CpcMeasures> CpcMeasuresList =>
      GetInterceptor<ReadOnlyEntityList<CpcMeasures>>("CpcMeasuresList", CpcMeasuresListImpl, out ReadOnlyEntityList<CpcMeasures> s) ? s : CpcMeasuresListImpl();
    /// <summary>
    /// Asks the persistence layer for the managed CpcMeasures children along the same relation
    /// named in the attribute above.
    /// </summary>
    private ReadOnlyEntityList<CpcMeasures> CpcMeasuresListImpl() {
      return GetManagedChildren<CpcMeasures>(EntityRelations.DocumentCode_CpcMeasures);
    }

    /// <summary>
    /// Each *Column property forwards to the table's cached column, so rows share one DataColumn
    /// instance per table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn DocumentCodeIDColumn => TypedTable.DocumentCodeIDColumn;

    /// <summary>
    /// Getter only: the ID is never written through this class, unlike the other properties, which
    /// all have setters.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(Guid))]
    public virtual Guid DocumentCodeID =>
      GetInterceptor<Guid>("DocumentCodeID", DocumentCodeIDImpl, out Guid s) ? s : DocumentCodeIDImpl();
    /// <summary>
    /// Passes false as the third argument, like most columns; only Name and ModifiedOn pass true.
    /// </summary>
    private Guid DocumentCodeIDImpl() {
      return (Guid)GetColumnValue(DocumentCodeIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn CodeColumn => TypedTable.CodeColumn;

    /// <summary>
    /// The attribute records a maximum length of 4 for Code.
    /// </summary>
    [FensaFen.Util.MaxTextLength(4)]
    [FensaFen.Util.DBDataType(typeof(string))]
    public virtual string Code {
      // If GetInterceptor returns true, its out value s is the result; otherwise CodeImpl reads
      // the column. The other properties use the same pattern.
      get => GetInterceptor<string>("Code", CodeImpl, out string s) ? s : CodeImpl();
      // CodeImpl(value) writes the column only when SetInterceptor returns false. If it returns
      // true, the write is treated as handled and the column is left unchanged.
      set { if (!SetInterceptor<string>("Code", value, CodeImpl)) CodeImpl(value); }
    }
    private string CodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(string), false);
    }
    private void CodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn NameColumn => TypedTable.NameColumn;

    [FensaFen.Util.MaxTextLength(100)]
    [FensaFen.Util.DBDataType(typeof(string))]
    public virtual string Name {
      get => GetInterceptor<string>("Name", NameImpl, out string s) ? s : NameImpl();
      set { if (!SetInterceptor<string>("Name", value, NameImpl)) NameImpl(value); }
    }
    /// <summary>
    /// The true passed here matches the true flag given to NameEntityColumn below; ModifiedOn pairs
    /// the same way.
    /// </summary>
    private string NameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(string), true);
    }
    private void NameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn => TypedTable.DescriptionColumn;

    [FensaFen.Util.MaxTextLength(1500)]
    [FensaFen.Util.DBDataType(typeof(string))]
    public virtual string Description {
      get => GetInterceptor<string>("Description", DescriptionImpl, out string s) ? s : DescriptionImpl();
      set { if (!SetInterceptor<string>("Description", value, DescriptionImpl)) DescriptionImpl(value); }
    }
    private string DescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
    }
    private void DescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn IsImportColumn => TypedTable.IsImportColumn;

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool IsImport {
      get => GetInterceptor<bool>("IsImport", IsImportImpl, out bool s) ? s : IsImportImpl();
      set { if (!SetInterceptor<bool>("IsImport", value, IsImportImpl)) IsImportImpl(value); }
    }
    /// <summary>
    /// The result is unboxed to bool, so GetColumnValue must return a boxed bool; a null here would
    /// throw NullReferenceException.
    /// </summary>
    private bool IsImportImpl() {
      return (bool)GetColumnValue(IsImportColumn, typeof(bool), false);
    }
    private void IsImportImpl(bool value) {
      SetColumnValue(IsImportColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn IsExportColumn => TypedTable.IsExportColumn;

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool IsExport {
      get => GetInterceptor<bool>("IsExport", IsExportImpl, out bool s) ? s : IsExportImpl();
      set { if (!SetInterceptor<bool>("IsExport", value, IsExportImpl)) IsExportImpl(value); }
    }
    private bool IsExportImpl() {
      return (bool)GetColumnValue(IsExportColumn, typeof(bool), false);
    }
    private void IsExportImpl(bool value) {
      SetColumnValue(IsExportColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn IsHeaderLevelColumn => TypedTable.IsHeaderLevelColumn;

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool IsHeaderLevel {
      get => GetInterceptor<bool>("IsHeaderLevel", IsHeaderLevelImpl, out bool s) ? s : IsHeaderLevelImpl();
      set { if (!SetInterceptor<bool>("IsHeaderLevel", value, IsHeaderLevelImpl)) IsHeaderLevelImpl(value); }
    }
    private bool IsHeaderLevelImpl() {
      return (bool)GetColumnValue(IsHeaderLevelColumn, typeof(bool), false);
    }
    private void IsHeaderLevelImpl(bool value) {
      SetColumnValue(IsHeaderLevelColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn IsItemLevelColumn => TypedTable.IsItemLevelColumn;

    [FensaFen.Util.DBDataType(typeof(bool))]
    public virtual bool IsItemLevel {
      get => GetInterceptor<bool>("IsItemLevel", IsItemLevelImpl, out bool s) ? s : IsItemLevelImpl();
      set { if (!SetInterceptor<bool>("IsItemLevel", value, IsItemLevelImpl)) IsItemLevelImpl(value); }
    }
    private bool IsItemLevelImpl() {
      return (bool)GetColumnValue(IsItemLevelColumn, typeof(bool), false);
    }
    private void IsItemLevelImpl(bool value) {
      SetColumnValue(IsItemLevelColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn => TypedTable.ModifiedOnColumn;

    /// <summary>
    /// Declared as DateTime? while DBDataType and EntityColumn name plain DateTime.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get => GetInterceptor<DateTime?>("ModifiedOn", ModifiedOnImpl, out DateTime? s) ? s : ModifiedOnImpl();
      set { if (!SetInterceptor<DateTime?>("ModifiedOn", value, ModifiedOnImpl)) ModifiedOnImpl(value); }
    }
    /// <summary>
    /// The value is requested as DateTime and cast to DateTime?, so a null from GetColumnValue
    /// comes back as null instead of throwing.
    /// </summary>
    private DateTime? ModifiedOnImpl() {
      return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    /// <summary>
    /// A null value is passed straight to SetColumnValue.
    /// </summary>
    private void ModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    #region  Static EntityColumn Factories

    /// <summary>
    /// Descriptor for each column, each tied to DocumentCode and ReadWrite. This is the only
    /// descriptor with the fifth argument true.
    /// </summary>
    public static readonly EntityColumn DocumentCodeIDEntityColumn = new EntityColumn(typeof(DocumentCode), "DocumentCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(DocumentCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Name and ModifiedOn are the only descriptors whose fourth argument is true, matching the
    /// true passed to GetColumnValue in their Impl getters.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(DocumentCode), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DocumentCode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(DocumentCode), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(DocumentCode), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsHeaderLevelEntityColumn = new EntityColumn(typeof(DocumentCode), "IsHeaderLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsItemLevelEntityColumn = new EntityColumn(typeof(DocumentCode), "IsItemLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DocumentCode), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
