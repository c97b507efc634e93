/*
 * Defines the typed row and table pair for the Declaration.AIStatementCode records.
 * AIStatementCodeDataTable creates AIStatementCode rows and maps nine source columns one to one
 * onto DataColumns of the same name. It looks up each DataColumn by name on first use and caches
 * it. AIStatementCodeDataRow exposes those columns as typed properties: each getter and setter
 * first offers the call to an interceptor in the base class, and otherwise reads or writes the row
 * through GetColumnValue or SetColumnValue. Static EntityColumn descriptors record each column's
 * name, CLR type and flags without needing a row. Row properties reach the DataColumns through
 * TypedTable, so a row must belong to an AIStatementCodeDataTable.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlTypes;
  using System.Linq.Expressions;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Concrete row type that the table creates; it adds nothing to AIStatementCodeDataRow. Being
  /// sealed, it cannot have subclasses, so SqlWhereClause and ForceSqlDistinct stay empty and false
  /// for these rows.
  /// </summary>
  [Serializable]
  public sealed class AIStatementCode : AIStatementCodeDataRow {

    /// <summary>
    /// Private, so only this class can call it; it forwards a null DataRowBuilder through the
    /// public constructor to the base.
    /// </summary>
    private AIStatementCode()
      : this((System.Data.DataRowBuilder) null) {
    }

    public AIStatementCode(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

  }

  /// <summary>
  /// Holds AIStatementCode rows and supplies the mapping info that ties its columns to the
  /// Declaration.AIStatementCode source.
  /// </summary>
  [Serializable]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class AIStatementCodeDataTable : CyretixBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cached column handles, each null until its property below first resolves it by name through
    /// GetColumn.
    /// </summary>
    private System.Data.DataColumn mAIStatementCodeIDColumn;
    private System.Data.DataColumn mCodeColumn;
    private System.Data.DataColumn mNameColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mIsImportColumn;
    private System.Data.DataColumn mIsExportColumn;
    private System.Data.DataColumn mIsHeaderLevelColumn;
    private System.Data.DataColumn mIsItemLevelColumn;
    private System.Data.DataColumn mModifiedOnColumn;

    public AIStatementCodeDataTable() {}

    /// <summary>
    /// Deserialization constructor for DataTable's ISerializable support; it passes everything to
    /// the base.
    /// </summary>
    protected AIStatementCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
      System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) {}

    /// <summary>
    /// DataTable.NewRow calls this, so every row the table creates is an AIStatementCode; the cast
    /// in TypedTable relies on this pairing.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new AIStatementCode(pRowBuilder);
    }

    /// <summary>
    /// Reports the row type to DataTable; it has to agree with the type NewRowFromBuilder returns.
    /// </summary>
    protected override System.Type GetRowType() {
      return typeof (AIStatementCode);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    public DataColumn AIStatementCodeIDColumn {
      get {
        // The first call looks the column up by the name "AIStatementCodeID" and stores it, and
        // later calls return the stored reference without another lookup. If GetColumn yields
        // null, nothing is stored and the next call looks again. Every column property below
        // follows the same pattern.
        if (this.mAIStatementCodeIDColumn != null) {
          return this.mAIStatementCodeIDColumn;
        }
        this.mAIStatementCodeIDColumn = base.GetColumn("AIStatementCodeID", true);
        return this.mAIStatementCodeIDColumn;
      }
    }

    public DataColumn CodeColumn {
      get {
        if (this.mCodeColumn != null) {
          return this.mCodeColumn;
        }
        this.mCodeColumn = base.GetColumn("Code", true);
        return this.mCodeColumn;
      }
    }

    public DataColumn NameColumn {
      get {
        if (this.mNameColumn != null) {
          return this.mNameColumn;
        }
        this.mNameColumn = base.GetColumn("Name", true);
        return this.mNameColumn;
      }
    }

    public DataColumn DescriptionColumn {
      get {
        if (this.mDescriptionColumn != null) {
          return this.mDescriptionColumn;
        }
        this.mDescriptionColumn = base.GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// Same lazy lookup; IsImport, IsExport, IsHeaderLevel and IsItemLevel are the four bool
    /// columns.
    /// </summary>
    public DataColumn IsImportColumn {
      get {
        if (this.mIsImportColumn != null) {
          return this.mIsImportColumn;
        }
        this.mIsImportColumn = base.GetColumn("IsImport", true);
        return this.mIsImportColumn;
      }
    }

    public DataColumn IsExportColumn {
      get {
        if (this.mIsExportColumn != null) {
          return this.mIsExportColumn;
        }
        this.mIsExportColumn = base.GetColumn("IsExport", true);
        return this.mIsExportColumn;
      }
    }

    public DataColumn IsHeaderLevelColumn {
      get {
        if (this.mIsHeaderLevelColumn != null) {
          return this.mIsHeaderLevelColumn;
        }
        this.mIsHeaderLevelColumn = base.GetColumn("IsHeaderLevel", true);
        return this.mIsHeaderLevelColumn;
      }
    }

    public DataColumn IsItemLevelColumn {
      get {
        if (this.mIsItemLevelColumn != null) {
          return this.mIsItemLevelColumn;
        }
        this.mIsItemLevelColumn = base.GetColumn("IsItemLevel", true);
        return this.mIsItemLevelColumn;
      }
    }

    /// <summary>
    /// ModifiedOn is the only date column; the row reads it as a nullable DateTime.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (this.mModifiedOnColumn != null) {
          return this.mModifiedOnColumn;
        }
        this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return this.mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Points the mapping at owner Declaration, table AIStatementCode. The collection is cleared
    /// first, so it holds exactly the nine identity mappings below, each source column named the
    /// same as its DataColumn. A new column needs an entry here, a lazy column property, a caption
    /// in InitColumnProperties and an EntityColumn.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var mapInfo = new RdbTableMappingInfo(this){
        SourceOwnerName = "Declaration",
        SourceTableName = "AIStatementCode"
      };
      // No concurrency column is named for this table; AllowedGateway sets RowVersion here
      // instead.
      mapInfo.ConcurrencyColumnName = "";
      mapInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = mapInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("AIStatementCodeID", "AIStatementCodeID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Name", "Name");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("IsImport", "IsImport");
      columnMappings.Add("IsExport", "IsExport");
      columnMappings.Add("IsHeaderLevel", "IsHeaderLevel");
      columnMappings.Add("IsItemLevel", "IsItemLevel");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      return mapInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Runs the base setup first, then sets each caption to the column's own name. Reading each
    /// column property here also fills its cached field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.AIStatementCodeIDColumn.Caption = "AIStatementCodeID";
      this.CodeColumn.Caption = "Code";
      this.NameColumn.Caption = "Name";
      this.DescriptionColumn.Caption = "Description";
      this.IsImportColumn.Caption = "IsImport";
      this.IsExportColumn.Caption = "IsExport";
      this.IsHeaderLevelColumn.Caption = "IsHeaderLevel";
      this.IsItemLevelColumn.Caption = "IsItemLevel";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
    }
  }

  /// <summary>
  /// Typed accessors for AIStatementCode rows. Because the class is abstract, rows exist only as
  /// subclasses such as AIStatementCode.
  /// </summary>
  [Serializable]
  public abstract class AIStatementCodeDataRow : CyretixBusinessObject, IRdbEntity {

    protected AIStatementCodeDataRow(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public AIStatementCodeDataTable TypedTable {
      get {
        // The cast succeeds for rows made by AIStatementCodeDataTable.NewRowFromBuilder. Every
        // column property on the row goes through it.
        return (AIStatementCodeDataTable) this.Table;
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof (AIStatementCodeDataTable);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Empty here; a subclass may override it, but AIStatementCode does not.
        return "";
      }
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        // False here; AIStatementCode does not override it either.
        return false;
      }
    }

    /// <summary>
    /// Descriptors giving row type, column name, CLR type and three flags per column. The first
    /// flag is true only for Description and ModifiedOn, the two columns whose getters pass true as
    /// GetColumnValue's third argument. The second flag is true only for AIStatementCodeID, the one
    /// property without a setter.
    /// </summary>
    public static readonly EntityColumn AIStatementCodeIDEntityColumn = new EntityColumn(typeof (AIStatementCode), "AIStatementCodeID", typeof (System.Guid), false, true, false, DataSourceAccessType.None);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof (AIStatementCode), "Code", typeof (string), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof (AIStatementCode), "Name", typeof (string), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof (AIStatementCode), "Description", typeof (string), true, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof (AIStatementCode), "IsImport", typeof (bool), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof (AIStatementCode), "IsExport", typeof (bool), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn IsHeaderLevelEntityColumn = new EntityColumn(typeof (AIStatementCode), "IsHeaderLevel", typeof (bool), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn IsItemLevelEntityColumn = new EntityColumn(typeof (AIStatementCode), "IsItemLevel", typeof (bool), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof (AIStatementCode), "ModifiedOn", typeof (System.DateTime), true, false, false, DataSourceAccessType.None);

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn AIStatementCodeIDColumn {
      get {
        // Returns the table's cached column, so all rows share one DataColumn instance.
        return this.TypedTable.AIStatementCodeIDColumn;
      }
    }

    [DBDataType(typeof (System.Guid))]
    public virtual System.Guid AIStatementCodeID {
      get {
        // If the interceptor returns true, its out value is returned as is; otherwise the column
        // is read directly. The Impl method is passed along as a delegate.
        if (this.GetInterceptor("AIStatementCodeID", this.GetAIStatementCodeIDImpl, out System.Guid result)) {
          return result;
        }
        return this.GetAIStatementCodeIDImpl();
      }
    }

    private System.Guid GetAIStatementCodeIDImpl() {
      // Reads with type Guid and false as third argument, like the other columns except
      // Description and ModifiedOn.
      return (System.Guid)this.GetColumnValue(this.AIStatementCodeIDColumn, typeof (System.Guid), false);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get {
        return this.TypedTable.CodeColumn;
      }
    }

    [DBDataType(typeof (string))]
    [MaxTextLength(5)]
    public virtual string Code {
      get {
        if (this.GetInterceptor("Code", this.GetCodeImpl, out string result)) {
          return result;
        }
        return this.GetCodeImpl();
      }
      set {
        // When the interceptor returns true, the set ends here and the column is not written by
        // this setter; otherwise SetCodeImpl writes the value.
        if (this.SetInterceptor("Code", value, this.SetCodeImpl)) {
          return;
        }
        this.SetCodeImpl(value);
      }
    }

    private string GetCodeImpl() {
      return (string)this.GetColumnValue(this.CodeColumn, typeof (string), false);
    }

    private void SetCodeImpl(string value) {
      this.SetColumnValue(this.CodeColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get {
        return this.TypedTable.NameColumn;
      }
    }

    [DBDataType(typeof (string))]
    [MaxTextLength(150)]
    public virtual string Name {
      get {
        if (this.GetInterceptor("Name", this.GetNameImpl, out string result)) {
          return result;
        }
        return this.GetNameImpl();
      }
      set {
        if (this.SetInterceptor("Name", value, this.SetNameImpl)) {
          return;
        }
        this.SetNameImpl(value);
      }
    }

    private string GetNameImpl() {
      return (string)this.GetColumnValue(this.NameColumn, typeof (string), false);
    }

    private void SetNameImpl(string value) {
      this.SetColumnValue(this.NameColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get {
        return this.TypedTable.DescriptionColumn;
      }
    }

    [DBDataType(typeof (string))]
    [MaxTextLength(1500)]
    public virtual string Description {
      get {
        if (this.GetInterceptor("Description", this.GetDescriptionImpl, out string result)) {
          return result;
        }
        return this.GetDescriptionImpl();
      }
      set {
        if (this.SetInterceptor("Description", value, this.SetDescriptionImpl)) {
          return;
        }
        this.SetDescriptionImpl(value);
      }
    }

    private string GetDescriptionImpl() {
      // Third argument true, unlike Code and Name; Description and ModifiedOn are the only columns
      // read this way.
      return (string)this.GetColumnValue(this.DescriptionColumn, typeof (string), true);
    }

    private void SetDescriptionImpl(string value) {
      this.SetColumnValue(this.DescriptionColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsImportColumn {
      get {
        return this.TypedTable.IsImportColumn;
      }
    }

    [DBDataType(typeof (bool))]
    public virtual bool IsImport {
      get {
        if (this.GetInterceptor("IsImport", this.GetIsImportImpl, out bool result)) {
          return result;
        }
        return this.GetIsImportImpl();
      }
      set {
        if (this.SetInterceptor("IsImport", value, this.SetIsImportImpl)) {
          return;
        }
        this.SetIsImportImpl(value);
      }
    }

    private bool GetIsImportImpl() {
      // Cast to a non-nullable bool, so the getter yields plain true or false. The other three
      // flag columns repeat this.
      return (bool)this.GetColumnValue(this.IsImportColumn, typeof (bool), false);
    }

    private void SetIsImportImpl(bool value) {
      this.SetColumnValue(this.IsImportColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportColumn {
      get {
        return this.TypedTable.IsExportColumn;
      }
    }

    [DBDataType(typeof (bool))]
    public virtual bool IsExport {
      get {
        if (this.GetInterceptor("IsExport", this.GetIsExportImpl, out bool result)) {
          return result;
        }
        return this.GetIsExportImpl();
      }
      set {
        if (this.SetInterceptor("IsExport", value, this.SetIsExportImpl)) {
          return;
        }
        this.SetIsExportImpl(value);
      }
    }

    private bool GetIsExportImpl() {
      return (bool)this.GetColumnValue(this.IsExportColumn, typeof (bool), false);
    }

    private void SetIsExportImpl(bool value) {
      this.SetColumnValue(this.IsExportColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsHeaderLevelColumn {
      get {
        return this.TypedTable.IsHeaderLevelColumn;
      }
    }

    [DBDataType(typeof (bool))]
    public virtual bool IsHeaderLevel {
      get {
        if (this.GetInterceptor("IsHeaderLevel", this.GetIsHeaderLevelImpl, out bool result)) {
          return result;
        }
        return this.GetIsHeaderLevelImpl();
      }
      set {
        if (this.SetInterceptor("IsHeaderLevel", value, this.SetIsHeaderLevelImpl)) {
          return;
        }
        this.SetIsHeaderLevelImpl(value);
      }
    }

    private bool GetIsHeaderLevelImpl() {
      return (bool)this.GetColumnValue(this.IsHeaderLevelColumn, typeof (bool), false);
    }

    private void SetIsHeaderLevelImpl(bool value) {
      this.SetColumnValue(this.IsHeaderLevelColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsItemLevelColumn {
      get {
        return this.TypedTable.IsItemLevelColumn;
      }
    }

    [DBDataType(typeof (bool))]
    public virtual bool IsItemLevel {
      get {
        if (this.GetInterceptor("IsItemLevel", this.GetIsItemLevelImpl, out bool result)) {
          return result;
        }
        return this.GetIsItemLevelImpl();
      }
      set {
        if (this.SetInterceptor("IsItemLevel", value, this.SetIsItemLevelImpl)) {
          return;
        }
        this.SetIsItemLevelImpl(value);
      }
    }

    private bool GetIsItemLevelImpl() {
      return (bool)this.GetColumnValue(this.IsItemLevelColumn, typeof (bool), false);
    }

    private void SetIsItemLevelImpl(bool value) {
      this.SetColumnValue(this.IsItemLevelColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get {
        return this.TypedTable.ModifiedOnColumn;
      }
    }

    [DBDataType(typeof (System.DateTime))]
    public virtual System.DateTime? ModifiedOn {
      get {
        if (this.GetInterceptor("ModifiedOn", this.GetModifiedOnImpl, out System.DateTime? result)) {
          return result;
        }
        return this.GetModifiedOnImpl();
      }
      set {
        if (this.SetInterceptor("ModifiedOn", value, this.SetModifiedOnImpl)) {
          return;
        }
        this.SetModifiedOnImpl(value);
      }
    }

    private System.DateTime? GetModifiedOnImpl() {
      // Asks for typeof(DateTime) but casts to DateTime?, so if GetColumnValue returns null the
      // cast gives null.
      return (System.DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof (System.DateTime), true);
    }

    private void SetModifiedOnImpl(System.DateTime? value) {
      // A null value goes straight to SetColumnValue, which is the one way to clear this column
      // through the row.
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }
  }
}
