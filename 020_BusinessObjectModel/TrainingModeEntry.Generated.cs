/*
 * Defines a typed DataTable and its abstract row base for training mode entries, mapped to the
 * TrainingModeEntry table under the Declaration owner. The table looks up each DataColumn by name
 * the first time it is used and caches it in a field. The row's column properties forward to those
 * cached columns, and every value property offers the call to an interceptor before it falls back
 * to GetColumnValue or SetColumnValue. Two Declaration parent relations appear both as entity
 * properties and as raw Guid foreign keys over the same two columns, so setting either form
 * changes the same stored value.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Table side of the pair: it creates TrainingModeEntry rows, supplies the mapping to the source
  /// table and sets the column captions.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TrainingModeEntryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cache fields for the five columns. Each stays null until its property below first resolves
    /// it.
    /// </summary>
    private DataColumn mTrainingModeEntryIDColumn;
    private DataColumn mOriginalDeclarationIDColumn;
    private DataColumn mTrainingModeDeclarationIDColumn;
    private DataColumn mReportDataColumn;
    private DataColumn mSenderColumn;

    public TrainingModeEntryDataTable() {
    }

    protected TrainingModeEntryDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

#region IRdbTable Members
    /// <summary>
    /// NewRowFromBuilder and GetRowType must name the same row type. System.Data uses GetRowType
    /// when it creates typed row arrays and NewRowFromBuilder when it builds each row.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new TrainingModeEntry(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(TrainingModeEntry);
    }

    /// <summary>
    /// Names the data source key for this table. Both tables in these files return the same key.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    /// <summary>
    /// The first call looks the column up by name through GetColumn with the flag true and stores
    /// it. Later calls return the stored instance, so InitColumnProperties and every row getter
    /// share that one lookup.
    /// </summary>
    public DataColumn TrainingModeEntryIDColumn {
      get {
        if (this.mTrainingModeEntryIDColumn != null) return this.mTrainingModeEntryIDColumn;
        this.mTrainingModeEntryIDColumn = GetColumn("TrainingModeEntryID", true);
        return this.mTrainingModeEntryIDColumn;
      }
    }

    public DataColumn OriginalDeclarationIDColumn {
      get {
        if (this.mOriginalDeclarationIDColumn != null) return this.mOriginalDeclarationIDColumn;
        this.mOriginalDeclarationIDColumn = GetColumn("OriginalDeclarationID", true);
        return this.mOriginalDeclarationIDColumn;
      }
    }

    /// <summary>
    /// Same lazy lookup. This column backs both TrainingModeDeclaration and the nullable
    /// TrainingModeDeclarationID.
    /// </summary>
    public DataColumn TrainingModeDeclarationIDColumn {
      get {
        if (this.mTrainingModeDeclarationIDColumn != null) return this.mTrainingModeDeclarationIDColumn;
        this.mTrainingModeDeclarationIDColumn = GetColumn("TrainingModeDeclarationID", true);
        return this.mTrainingModeDeclarationIDColumn;
      }
    }

    public DataColumn ReportDataColumn {
      get {
        if (this.mReportDataColumn != null) return this.mReportDataColumn;
        this.mReportDataColumn = GetColumn("ReportData", true);
        return this.mReportDataColumn;
      }
    }

    public DataColumn SenderColumn {
      get {
        if (this.mSenderColumn != null) return this.mSenderColumn;
        this.mSenderColumn = GetColumn("Sender", true);
        return this.mSenderColumn;
      }
    }

    /// <summary>
    /// Sets the owner and table names in the initializer. The column mappings are then cleared and
    /// refilled with five pairs, each mapping a name to itself. Whatever the collection held
    /// before, it ends with exactly these entries.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo =
        new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "TrainingModeEntry" };
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("TrainingModeEntryID", "TrainingModeEntryID");
      mappings.Add("OriginalDeclarationID", "OriginalDeclarationID");
      mappings.Add("TrainingModeDeclarationID", "TrainingModeDeclarationID");
      mappings.Add("ReportData", "ReportData");
      mappings.Add("Sender", "Sender");

      return tableMappingInfo;
    }

    /// <summary>
    /// Only calls the base implementation.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Calls the base first, then sets each caption to its column name. Each property read here
    /// also runs the lazy column lookup if it has not run yet.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.TrainingModeEntryIDColumn.Caption = "TrainingModeEntryID";
      this.OriginalDeclarationIDColumn.Caption = "OriginalDeclarationID";
      this.TrainingModeDeclarationIDColumn.Caption = "TrainingModeDeclarationID";
      this.ReportDataColumn.Caption = "ReportData";
      this.SenderColumn.Caption = "Sender";
    }
    #endregion
  }

  /// <summary>
  /// Abstract row base. TypedTable casts Table, so a row only works inside a
  /// TrainingModeEntryDataTable.
  /// </summary>
  [Serializable]
  public abstract class TrainingModeEntryDataRow : CYRETIXBusinessObject, IRdbEntity {
    protected TrainingModeEntryDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

#region IRdbEntity Members
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public TrainingModeEntryDataTable TypedTable {
      get { return (TrainingModeEntryDataTable) Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(TrainingModeEntryDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Virtual query hooks that return constant values at this level; a subclass may override
    /// either one.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    /// <summary>
    /// Parent Declaration reached over the OriginalDeclaration_TrainingModeEntry relation. The
    /// getter returns the interceptor's value when GetInterceptor returns true. The setter runs its
    /// Impl only when SetInterceptor returns false.
    /// </summary>
    [RelationProperty("OriginalDeclaration_TrainingModeEntry", QueryDirection.ParentQuery)]
    public virtual Declaration OriginalDeclaration
    {
      get
      {
        Declaration result;
        // pass in a delegate to the Core property
        if (GetInterceptor("OriginalDeclaration", delegate { return GetOriginalDeclarationImpl(); }, out result)) return result;
        return GetOriginalDeclarationImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("OriginalDeclaration", value, SetOriginalDeclarationImpl))
          SetOriginalDeclarationImpl(value);
      }
    }

    private Declaration GetOriginalDeclarationImpl()
    {
      // Looks up the parent with PersistenceManager.DefaultQueryStrategy.
      // GetTrainingModeDeclarationImpl differs from this method only in the relation it uses.
      return GetParent<Declaration>(EntityRelations.OriginalDeclaration_TrainingModeEntry, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears the foreign key column with SetNull. Otherwise the key is copied from the given
    /// Declaration's DeclarationIDColumn. The OriginalDeclaration change event is raised in both
    /// cases, after the column has changed.
    /// </summary>
    private void SetOriginalDeclarationImpl(Declaration value)
    {
      if (value == null)
      {
        SetNull(OriginalDeclarationIDColumn);
      }
      else
      {
        SetColumnValue(OriginalDeclarationIDColumn, value, value.DeclarationIDColumn);
      }

      OnPropertyChanged(new PropertyChangedEventArgs("OriginalDeclaration"));
    }

    /// <summary>
    /// Second parent relation to Declaration, stored in TrainingModeDeclarationID. The get and set
    /// flow is the same as for OriginalDeclaration.
    /// </summary>
    [RelationProperty("TrainingDeclaration_TrainingModeEntry", QueryDirection.ParentQuery)]
    public virtual Declaration TrainingModeDeclaration
    {
      get
      {
        Declaration result;
        // pass in a delegate to the Core property
        if (GetInterceptor("TrainingModeDeclaration", delegate { return GetTrainingModeDeclarationImpl(); }, out result)) return result;
        return GetTrainingModeDeclarationImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("TrainingModeDeclaration", value, SetTrainingModeDeclarationImpl))
          SetTrainingModeDeclarationImpl(value);
      }
    }

    private Declaration GetTrainingModeDeclarationImpl()
    {
      return GetParent<Declaration>(EntityRelations.TrainingDeclaration_TrainingModeEntry, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Same steps as SetOriginalDeclarationImpl, on the training declaration column. Passing null
    /// clears the key, and the change event still fires.
    /// </summary>
    private void SetTrainingModeDeclarationImpl(Declaration value)
    {
      if (value == null)
      {
        SetNull(TrainingModeDeclarationIDColumn);
      }
      else
      {
        SetColumnValue(TrainingModeDeclarationIDColumn, value, value.DeclarationIDColumn);
      }

      OnPropertyChanged(new PropertyChangedEventArgs("TrainingModeDeclaration"));
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TrainingModeEntryIDColumn {
      get { return TypedTable.TrainingModeEntryIDColumn; }
    }

    /// <summary>
    /// Key value, read-only here because there is no setter.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TrainingModeEntryID
    {
      get
      {
        Guid result;
        // pass in a delegate to the Core property
        if (GetInterceptor("TrainingModeEntryID", delegate { return GetTrainingModeEntryIDImpl(); }, out result)) return result;

        return GetTrainingModeEntryIDImpl();
      }
    }

    private Guid GetTrainingModeEntryIDImpl()
    {
      return (Guid)GetColumnValue(TrainingModeEntryIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn OriginalDeclarationIDColumn {
      get { return TypedTable.OriginalDeclarationIDColumn; }
    }

    /// <summary>
    /// Raw Guid view of the same column that OriginalDeclaration writes.
    /// SetOriginalDeclarationIDImpl does not call OnPropertyChanged itself.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OriginalDeclarationID
    {
      get
      {
        Guid result;
        // pass in a delegate to the Core property
        if (GetInterceptor("OriginalDeclarationID", delegate { return GetOriginalDeclarationIDImpl(); }, out result)) return result;

        return GetOriginalDeclarationIDImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("OriginalDeclarationID", value, SetOriginalDeclarationIDImpl))
          SetOriginalDeclarationIDImpl(value);
      }
    }

    private Guid GetOriginalDeclarationIDImpl()
    {
      // Non-nullable read with the false flag. The unboxing cast to Guid needs a Guid value from
      // GetColumnValue.
      return (Guid)GetColumnValue(OriginalDeclarationIDColumn, typeof(Guid), false);
    }

    private void SetOriginalDeclarationIDImpl(Guid value)
    {
      SetColumnValue(OriginalDeclarationIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TrainingModeDeclarationIDColumn {
      get { return TypedTable.TrainingModeDeclarationIDColumn; }
    }

    /// <summary>
    /// Nullable counterpart of OriginalDeclarationID. The property type is Guid?, so the getter can
    /// return null.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? TrainingModeDeclarationID
    {
      get
      {
        Guid? result;
        // pass in a delegate to the Core property
        if (GetInterceptor("TrainingModeDeclarationID", delegate { return GetTrainingModeDeclarationIDImpl(); }, out result)) return result;

        return GetTrainingModeDeclarationIDImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("TrainingModeDeclarationID", value, SetTrainingModeDeclarationIDImpl))
          SetTrainingModeDeclarationIDImpl(value);
      }
    }

    private Guid? GetTrainingModeDeclarationIDImpl()
    {
      // Passes true and casts to Guid?, so a null from GetColumnValue becomes a null Guid? instead
      // of throwing. The Guid type argument names the underlying column type.
      return (Guid?)GetColumnValue(TrainingModeDeclarationIDColumn, typeof(Guid), true);
    }

    private void SetTrainingModeDeclarationIDImpl(Guid? value)
    {
      // Forwards the Guid? unchanged. Storing a null is left to SetColumnValue.
      SetColumnValue(TrainingModeDeclarationIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ReportDataColumn {
      get { return TypedTable.ReportDataColumn; }
    }

    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual String ReportData
    {
      get
      {
        String result;
        // pass in a delegate to the Core property
        if (GetInterceptor("ReportData", delegate { return GetReportDataImpl(); }, out result)) return result;

        return GetReportDataImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("ReportData", value, SetReportDataImpl))
          SetReportDataImpl(value);
      }
    }

    private String GetReportDataImpl()
    {
      return (String)GetColumnValue(ReportDataColumn, typeof(String), true);
    }

    private void SetReportDataImpl(String value)
    {
      SetColumnValue(ReportDataColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SenderColumn {
      get { return TypedTable.SenderColumn; }
    }

    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual String Sender
    {
      get
      {
        String result;
        // pass in a delegate to the Core property
        if (GetInterceptor("Sender", delegate { return GetSenderImpl(); }, out result)) return result;

        return GetSenderImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("Sender", value, SetSenderImpl))
          SetSenderImpl(value);
      }
    }

    private String GetSenderImpl()
    {
      return (String)GetColumnValue(SenderColumn, typeof(String), true);
    }

    private void SetSenderImpl(String value)
    {
      SetColumnValue(SenderColumn, value);
    }

    #endregion

    // column properties
    public static readonly EntityColumn TrainingModeEntryIDEntityColumn = new EntityColumn(typeof(TrainingModeEntry), "TrainingModeEntryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Among the five descriptors, the first flag is true only for TrainingModeDeclarationID,
    /// ReportData and Sender: the same three whose getters pass true to GetColumnValue. The second
    /// flag is set only for the key, and every descriptor is ReadWrite.
    /// </summary>
    public static readonly EntityColumn OriginalDeclarationIDEntityColumn = new EntityColumn(typeof(TrainingModeEntry), "OriginalDeclarationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TrainingModeDeclarationIDEntityColumn = new EntityColumn(typeof(TrainingModeEntry), "TrainingModeDeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReportDataEntityColumn = new EntityColumn(typeof(TrainingModeEntry), "ReportData", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn SenderEntityColumn = new EntityColumn(typeof(TrainingModeEntry), "Sender", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
  }
}
