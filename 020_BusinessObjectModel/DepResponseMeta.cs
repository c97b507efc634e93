/*
 * Maps rows of the Dep.DepResponse source table onto typed .NET objects through the FensaFen
 * persistence layer. DepResponseDataTable is the typed DataTable: it makes every new row a
 * DepResponse, finds its eight columns by name on first use and caches them, and maps each source
 * column to a table column of the same name. DepResponseDataRow is the abstract row base. Its
 * properties read and write those columns, each going through GetInterceptor or SetInterceptor
 * before its private Impl method, and its four parent properties resolve related rows through
 * named relations. Static EntityColumn fields describe each column's type, nullability and key
 * role without needing an instance.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Serializable typed table whose column properties, mappings and captions all use the same eight
  /// names. NewRowFromBuilder and GetRowType must agree on DepResponse as the row type. When a
  /// column is renamed, the name passed to GetColumn, its column mapping and its caption must
  /// change together.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DepResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Private Column Variables

    /// <summary>
    /// Backing store for the DepResponseIDColumn column
    /// </summary>
    private DataColumn mDepResponseIDColumn;
    /// <summary>
    /// Backing store for the DepHeaderIDColumn column
    /// </summary>
    private DataColumn mDepHeaderIDColumn;
    /// <summary>
    /// Backing store for the IcsCodeIDColumn column
    /// </summary>
    private DataColumn mIcsCodeIDColumn;
    /// <summary>
    /// Backing store for the EntryRouteIDColumn column
    /// </summary>
    private DataColumn mEntryRouteIDColumn;
    /// <summary>
    /// Backing store for the StatusOfExportEntryIDColumn column
    /// </summary>
    private DataColumn mStatusOfExportEntryIDColumn;
    /// <summary>
    /// Backing store for the GoodsArrivalDateTimeColumn column
    /// </summary>
    private DataColumn mGoodsArrivalDateTimeColumn;
    /// <summary>
    /// Backing store for the EpuNUmberColumn column
    /// </summary>
    private DataColumn mEpuNUmberColumn;
    /// <summary>
    /// Backing store for the ResponseDateTimeColumn column
    /// </summary>
    private DataColumn mResponseDateTimeColumn;

    #endregion
    #region Constructors

    /// <summary>
    /// Adds nothing to the base constructor; no column is looked up here, only on first access to
    /// each column property.
    /// </summary>
    public DepResponseDataTable() { }

    /// <summary>
    /// Deserialization constructor with the signature DataTable uses to restore a serialized table;
    /// it only hands both arguments to the base type.
    /// </summary>
    protected DepResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) { }

    #endregion
    #region Protected Overrides

    /// <summary>
    /// DataTable calls this whenever it creates a row, as from NewRow, so every row in this table
    /// is a DepResponse built from the builder it supplies.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DepResponse(pRowBuilder);
    }

    /// <summary>
    /// Reports the row type to DataTable; it has to name the same type that NewRowFromBuilder
    /// constructs.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(DepResponse);
    }

    #endregion
    #region Public Properties
    /// <summary>
    /// Returns the fixed key "default" on every call; the base type reads it through this override.
    /// </summary>
    public override String DataSourceKeyName {
      get {return "default";}
    }

    #region DepResponseIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.DepResponseID"/>.
    /// </summary>
    public DataColumn DepResponseIDColumn {
      get {
        // First access fetches the column named "DepResponseID" through GetColumn and stores it in
        // the backing field. Later accesses return the stored DataColumn without another lookup,
        // so a column removed or replaced afterwards goes unnoticed.
        if (mDepResponseIDColumn != null) return mDepResponseIDColumn;
        mDepResponseIDColumn = GetColumn("DepResponseID", true);
        return mDepResponseIDColumn;
      }
    }
    #endregion DepResponseIDColumn


    #region DepHeaderIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.DepHeaderID"/>.
    /// </summary>
    public DataColumn DepHeaderIDColumn {
      get {
        // Same lazy lookup, for the column that DepResponseDataRow.DepHeader writes when a parent
        // header is assigned or cleared.
        if (mDepHeaderIDColumn != null) return mDepHeaderIDColumn;
        mDepHeaderIDColumn = GetColumn("DepHeaderID", true);
        return mDepHeaderIDColumn;
      }
    }
    #endregion DepHeaderIDColumn


    #region IcsCodeIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.IcsCodeID"/>.
    /// </summary>
    public DataColumn IcsCodeIDColumn {
      get {
        // Same lazy lookup; DepResponseDataRow.IcsCode writes this column when its parent is set
        // or cleared.
        if (mIcsCodeIDColumn != null) return mIcsCodeIDColumn;
        mIcsCodeIDColumn = GetColumn("IcsCodeID", true);
        return mIcsCodeIDColumn;
      }
    }
    #endregion IcsCodeIDColumn


    #region EntryRouteIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.EntryRouteID"/>.
    /// </summary>
    public DataColumn EntryRouteIDColumn {
      get {
        // Same lazy lookup; DepResponseDataRow.EntryRoute writes this column when its parent is
        // set or cleared.
        if (mEntryRouteIDColumn != null) return mEntryRouteIDColumn;
        mEntryRouteIDColumn = GetColumn("EntryRouteID", true);
        return mEntryRouteIDColumn;
      }
    }
    #endregion EntryRouteIDColumn


    #region StatusOfExportEntryIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.StatusOfExportEntryID"/>.
    /// </summary>
    public DataColumn StatusOfExportEntryIDColumn {
      get {
        // Same lazy lookup; DepResponseDataRow.StatusOfExportEntry writes this column when its
        // parent is set or cleared.
        if (mStatusOfExportEntryIDColumn != null) return mStatusOfExportEntryIDColumn;
        mStatusOfExportEntryIDColumn = GetColumn("StatusOfExportEntryID", true);
        return mStatusOfExportEntryIDColumn;
      }
    }
    #endregion StatusOfExportEntryIDColumn


    #region GoodsArrivalDateTimeColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.GoodsArrivalDateTime"/>.
    /// </summary>
    public DataColumn GoodsArrivalDateTimeColumn {
      get {
        // Lazy lookup for the first of the two DateTime columns; rows read it with nullable set to
        // false.
        if (mGoodsArrivalDateTimeColumn != null) return mGoodsArrivalDateTimeColumn;
        mGoodsArrivalDateTimeColumn = GetColumn("GoodsArrivalDateTime", true);
        return mGoodsArrivalDateTimeColumn;
      }
    }
    #endregion GoodsArrivalDateTimeColumn


    #region EpuNUmberColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.EpuNUmber"/>.
    /// </summary>
    public DataColumn EpuNUmberColumn {
      get {
        // Lazy lookup; the name keeps the spelling "EpuNUmber" exactly as in the column mapping
        // and caption below.
        if (mEpuNUmberColumn != null) return mEpuNUmberColumn;
        mEpuNUmberColumn = GetColumn("EpuNUmber", true);
        return mEpuNUmberColumn;
      }
    }
    #endregion EpuNUmberColumn


    #region ResponseDateTimeColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.ResponseDateTime"/>.
    /// </summary>
    public DataColumn ResponseDateTimeColumn {
      get {
        // Lazy lookup for the second DateTime column, the last of the eight.
        if (mResponseDateTimeColumn != null) return mResponseDateTimeColumn;
        mResponseDateTimeColumn = GetColumn("ResponseDateTime", true);
        return mResponseDateTimeColumn;
      }
    }
    #endregion ResponseDateTimeColumn

    #endregion


    #region Table Meta-Data

    /// <summary>
    /// Creates all mapping information for this table.
    /// </summary>
    /// <returns>Table mapping information.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Builds a new RdbTableMappingInfo on each call, bound to this table instance, and fills in
      // where the rows come from and how each source column maps to a table column.
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      // Identify data store objects
      info.SourceOwnerName = "Dep";
      // Together with SourceOwnerName this names the source object Dep.DepResponse.
      info.SourceTableName = "DepResponse";
      // Left empty, whereas DepRoleBadgeDataTable in this document names its RowVersion column
      // here; none of this table's eight columns is a row-version column.
      info.ConcurrencyColumnName = "";
      // The "*" string is given as the source column list, while the mappings below still list the
      // eight columns one by one.
      info.SourceColumnNames = "*";
      // Column mapping
      System.Data.Common.DataColumnMappingCollection colMaps = info.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the eight mappings added below, whatever the fresh mapping
      // object already held.
      colMaps.Clear();
      // Each pair is the source column name, then the table column name. They are identical here,
      // so renaming a database column means changing only the first argument, as long as the table
      // column keeps its name.
      colMaps.Add("DepResponseID", "DepResponseID");
      colMaps.Add("DepHeaderID", "DepHeaderID");
      colMaps.Add("IcsCodeID", "IcsCodeID");
      colMaps.Add("EntryRouteID", "EntryRouteID");
      colMaps.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
      colMaps.Add("GoodsArrivalDateTime", "GoodsArrivalDateTime");
      colMaps.Add("EpuNUmber", "EpuNUmber");
      colMaps.Add("ResponseDateTime", "ResponseDateTime");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      // Only defers to the base implementation; this table adds no mapping changes of its own.
      base.UpdateTableMappingInfo();
    }
    public override void InitColumnProperties() {
      // Base initialisation runs first and captions are set after it, so these assignments replace
      // any caption the base call gave these columns.
      base.InitColumnProperties();

      #region Column Captions

      // Reading each column property here also fills its lazy cache; every caption is simply the
      // column name.
      DepResponseIDColumn.Caption = "DepResponseID";
      DepHeaderIDColumn.Caption = "DepHeaderID";
      IcsCodeIDColumn.Caption = "IcsCodeID";
      EntryRouteIDColumn.Caption = "EntryRouteID";
      StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
      GoodsArrivalDateTimeColumn.Caption = "GoodsArrivalDateTime";
      EpuNUmberColumn.Caption = "EpuNUmber";
      ResponseDateTimeColumn.Caption = "ResponseDateTime";
      #endregion
    }
    #endregion
  }
  #region DepResponseDataRow

  /// <summary>
  /// Abstract base for DepResponse rows. Each scalar getter first calls GetInterceptor with the
  /// property name and its Impl method: it returns the out value when GetInterceptor reports true,
  /// and otherwise calls the Impl itself. Setters call SetInterceptor and fall back to their Impl
  /// only when it returns false. The Impl methods are the only code here that reads or writes
  /// column values.
  /// </summary>
  [System.Serializable()]
  public abstract class DepResponseDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region CTOR


    /// <summary>
    /// Rows can only be made from the DataRowBuilder a DataTable supplies, which is why
    /// NewRowFromBuilder passes its builder straight through.
    /// </summary>
    protected DepResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}


    #endregion



    #region Table property

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public DepResponseDataTable TypedTable {
      // Every column property below reaches its DataColumn through this cast, so a row whose Table
      // is not a DepResponseDataTable fails with InvalidCastException on first column access.
      get {return (DepResponseDataTable)Table;}
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]		
    public static Type GetTableType() {
      // Static, so callers can go from the row type to its table type without a row or table at
      // hand.
      return typeof(DepResponseDataTable);
    }
    #endregion
    #region SqlWhereClause

    /// <summary>
    /// Gets the default SQL <c>WHERE</c> clause to be used when executing <see cref="DepResponse" /> queries.
    /// </summary>

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual String SqlWhereClause {
      get {
        // Returns an empty string; the property is virtual, so a derived row type may supply
        // another clause.
        return "";
      }
    }
    #endregion

    #region ForceSqlDistinct

    /// <summary>
    /// Indicates whether all queries for <see cref="DepResponse" /> include the DISTINCT keyword in their generated SQL.
    /// </summary>

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        // Returns false here; like SqlWhereClause it is virtual and may be overridden.
        return false;
      }
    }
    #endregion

    #region DepHeader

    /// <summary>
    /// Gets or sets the parent <see cref="DepHeader" /> related to this <see cref="DepResponse" /> under the <c>DepHeader_DepResponse</c> relationship.
    /// </summary>
    [RelationProperty("DepHeader_DepResponse", QueryDirection.ParentQuery)]
    public virtual DepHeader DepHeader {
      get {
        DepHeader value;
        // A true result from GetInterceptor means it supplied the value through the out parameter,
        // and the relation query in GetDepHeaderImpl is skipped.
        if (GetInterceptor<DepHeader>("DepHeader", GetDepHeaderImpl, out value)) return value;
        return GetDepHeaderImpl();
      }
      set {
        // SetInterceptor returning true means it took over the assignment, so SetDepHeaderImpl
        // runs only when it returns false.
        if (!SetInterceptor<DepHeader>("DepHeader", value, SetDepHeaderImpl)) 
          SetDepHeaderImpl(value);
      }
    }
    private DepHeader GetDepHeaderImpl() {
      // Looks the parent up through the DepHeader_DepResponse relation, using the persistence
      // manager's default query strategy.
      return GetParent<DepHeader>(EntityRelations.DepHeader_DepResponse, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDepHeaderImpl(DepHeader value) {
      // Null clears the link by setting the column to null. Otherwise the header's own
      // DepHeaderIDColumn value is copied in, so assigning a header whose DepHeaderID is G leaves
      // G in this row's DepHeaderID.
      if (value == null) {
        SetNull(DepHeaderIDColumn);
      }
      else SetColumnValue(DepHeaderIDColumn, value, value.DepHeaderIDColumn);
      // Raised in both branches, under the relation name "DepHeader" rather than "DepHeaderID".
      OnPropertyChanged(new PropertyChangedEventArgs("DepHeader"));
    }

    #endregion
    #region EntryRoute

    /// <summary>
    /// Gets or sets the parent <see cref="EntryRoute" /> related to this <see cref="DepResponse" /> under the <c>EntryRoute_DepResponse</c> relationship.
    /// </summary>
    [RelationProperty("EntryRoute_DepResponse", QueryDirection.ParentQuery)]
    public virtual EntryRoute EntryRoute {
      get {
        EntryRoute value;
        // Same interceptor-first read as DepHeader, falling back to the EntryRoute_DepResponse
        // relation.
        if (GetInterceptor<EntryRoute>("EntryRoute", GetEntryRouteImpl, out value)) return value;
        return GetEntryRouteImpl();
      }
      set {
        if (!SetInterceptor<EntryRoute>("EntryRoute", value, SetEntryRouteImpl)) 
          SetEntryRouteImpl(value);
      }
    }
    private EntryRoute GetEntryRouteImpl() {
      return GetParent<EntryRoute>(EntityRelations.EntryRoute_DepResponse, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetEntryRouteImpl(EntryRoute value) {
      // Null clears EntryRouteID; otherwise the route's EntryRouteID value is copied into this
      // row, and in both cases the change is announced as "EntryRoute".
      if (value == null) {
        SetNull(EntryRouteIDColumn);
      }
      else SetColumnValue(EntryRouteIDColumn, value, value.EntryRouteIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("EntryRoute"));
    }

    #endregion
    #region IcsCode

    /// <summary>
    /// Gets or sets the parent <see cref="IcsCode" /> related to this <see cref="DepResponse" /> under the <c>IcsCode_DepResponse</c> relationship.
    /// </summary>
    [RelationProperty("IcsCode_DepResponse", QueryDirection.ParentQuery)]
    public virtual IcsCode IcsCode {
      get {
        IcsCode value;
        // Interceptor first, then the IcsCode_DepResponse relation, as for the other parents.
        if (GetInterceptor<IcsCode>("IcsCode", GetIcsCodeImpl, out value)) return value;
        return GetIcsCodeImpl();
      }
      set {
        if (!SetInterceptor<IcsCode>("IcsCode", value, SetIcsCodeImpl)) 
          SetIcsCodeImpl(value);
      }
    }
    private IcsCode GetIcsCodeImpl() {
      return GetParent<IcsCode>(EntityRelations.IcsCode_DepResponse, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetIcsCodeImpl(IcsCode value) {
      // Null clears IcsCodeID; otherwise the code's IcsCodeID is copied, and in either case
      // "IcsCode" is reported as changed.
      if (value == null) {
        SetNull(IcsCodeIDColumn);
      }
      else SetColumnValue(IcsCodeIDColumn, value, value.IcsCodeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("IcsCode"));
    }

    #endregion
    #region StatusOfExportEntry

    /// <summary>
    /// Gets or sets the parent <see cref="StatusOfExportEntry" /> related to this <see cref="DepResponse" /> under the <c>StatusOfExportEntry_DepResponse</c> relationship.
    /// </summary>
    [RelationProperty("StatusOfExportEntry_DepResponse", QueryDirection.ParentQuery)]
    public virtual StatusOfExportEntry StatusOfExportEntry {
      get {
        StatusOfExportEntry value;
        // Interceptor first, then the StatusOfExportEntry_DepResponse relation with the default
        // query strategy.
        if (GetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", GetStatusOfExportEntryImpl, out value)) return value;
        return GetStatusOfExportEntryImpl();
      }
      set {
        if (!SetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", value, SetStatusOfExportEntryImpl)) 
          SetStatusOfExportEntryImpl(value);
      }
    }
    private StatusOfExportEntry GetStatusOfExportEntryImpl() {
      return GetParent<StatusOfExportEntry>(EntityRelations.StatusOfExportEntry_DepResponse, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetStatusOfExportEntryImpl(StatusOfExportEntry value) {
      // Null clears StatusOfExportEntryID; otherwise the parent's key value is copied in before
      // "StatusOfExportEntry" is reported as changed.
      if (value == null) {
        SetNull(StatusOfExportEntryIDColumn);
      }
      else SetColumnValue(StatusOfExportEntryIDColumn, value, value.StatusOfExportEntryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("StatusOfExportEntry"));
    }

    #endregion
    #region DepResponseID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.DepResponseID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DepResponseIDColumn {
      // Delegates to the table's cached column; being virtual, a derived row type can point the
      // property at another column.
      get {return TypedTable.DepResponseIDColumn;}
    }

    /// <summary>
    /// Gets the value of the <see cref="DepResponse.DepResponseID"/> column.
    /// </summary>

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DepResponseID {
      // Read-only: unlike the other columns there is no setter, and nothing in this class writes
      // this column.
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("DepResponseID", GetDepResponseIDImpl, out value)) return value;
        return GetDepResponseIDImpl();
      }
    }
    private Guid GetDepResponseIDImpl() {
      // The unboxing cast throws if GetColumnValue hands back null, so this getter only works when
      // it returns a boxed Guid.
      return (System.Guid)GetColumnValue(DepResponseIDColumn, typeof(System.Guid), /* nullable */ false);
    }

    #endregion
    #region DepHeaderID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.DepHeaderID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DepHeaderIDColumn {
      get {return TypedTable.DepHeaderIDColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.DepHeaderID"/> column.
    /// </summary>

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DepHeaderID {
      get {
        System.Guid value;
        // Reads the raw key value, whereas DepHeader resolves the parent row through its relation.
        if (GetInterceptor<System.Guid>("DepHeaderID", GetDepHeaderIDImpl, out value)) return value;
        return GetDepHeaderIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("DepHeaderID", value, SetDepHeaderIDImpl)) 
          SetDepHeaderIDImpl(value);
      }
    }
    private Guid GetDepHeaderIDImpl() {
      return (System.Guid)GetColumnValue(DepHeaderIDColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetDepHeaderIDImpl(Guid value) {
      // Writes the Guid straight to the column; unlike SetDepHeaderImpl, it raises no "DepHeader"
      // change notification here.
      SetColumnValue(DepHeaderIDColumn, value);
    }

    #endregion
    #region IcsCodeID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.IcsCodeID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsCodeIDColumn {
      get {return TypedTable.IcsCodeIDColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.IcsCodeID"/> column.
    /// </summary>

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid IcsCodeID {
      get {
        System.Guid value;
        // Same interceptor-then-Impl read as DepHeaderID, returning the raw key rather than the
        // IcsCode parent.
        if (GetInterceptor<System.Guid>("IcsCodeID", GetIcsCodeIDImpl, out value)) return value;
        return GetIcsCodeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("IcsCodeID", value, SetIcsCodeIDImpl)) 
          SetIcsCodeIDImpl(value);
      }
    }
    private Guid GetIcsCodeIDImpl() {
      return (System.Guid)GetColumnValue(IcsCodeIDColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetIcsCodeIDImpl(Guid value) {
      // Plain column write; the IcsCode property's change notification is not raised from here.
      SetColumnValue(IcsCodeIDColumn, value);
    }

    #endregion
    #region EntryRouteID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.EntryRouteID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteIDColumn {
      get {return TypedTable.EntryRouteIDColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.EntryRouteID"/> column.
    /// </summary>

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid EntryRouteID {
      get {
        System.Guid value;
        // Same read pattern; EntryRoute resolves the row this Guid points to.
        if (GetInterceptor<System.Guid>("EntryRouteID", GetEntryRouteIDImpl, out value)) return value;
        return GetEntryRouteIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("EntryRouteID", value, SetEntryRouteIDImpl)) 
          SetEntryRouteIDImpl(value);
      }
    }
    private Guid GetEntryRouteIDImpl() {
      return (System.Guid)GetColumnValue(EntryRouteIDColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetEntryRouteIDImpl(Guid value) {
      // Plain column write without the "EntryRoute" notification that SetEntryRouteImpl raises.
      SetColumnValue(EntryRouteIDColumn, value);
    }

    #endregion
    #region StatusOfExportEntryID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.StatusOfExportEntryID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusOfExportEntryIDColumn {
      get {return TypedTable.StatusOfExportEntryIDColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.StatusOfExportEntryID"/> column.
    /// </summary>

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid StatusOfExportEntryID {
      get {
        System.Guid value;
        // Same read pattern; StatusOfExportEntry resolves the row this Guid points to.
        if (GetInterceptor<System.Guid>("StatusOfExportEntryID", GetStatusOfExportEntryIDImpl, out value)) return value;
        return GetStatusOfExportEntryIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("StatusOfExportEntryID", value, SetStatusOfExportEntryIDImpl)) 
          SetStatusOfExportEntryIDImpl(value);
      }
    }
    private Guid GetStatusOfExportEntryIDImpl() {
      return (System.Guid)GetColumnValue(StatusOfExportEntryIDColumn, typeof(System.Guid), /* nullable */ false);
    }
    private void SetStatusOfExportEntryIDImpl(Guid value) {
      // Plain column write without the "StatusOfExportEntry" notification.
      SetColumnValue(StatusOfExportEntryIDColumn, value);
    }

    #endregion
    #region GoodsArrivalDateTime

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.GoodsArrivalDateTime"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsArrivalDateTimeColumn {
      get {return TypedTable.GoodsArrivalDateTimeColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.GoodsArrivalDateTime"/> column.
    /// </summary>

    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime GoodsArrivalDateTime {
      get {
        System.DateTime value;
        if (GetInterceptor<System.DateTime>("GoodsArrivalDateTime", GetGoodsArrivalDateTimeImpl, out value)) return value;
        return GetGoodsArrivalDateTimeImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime>("GoodsArrivalDateTime", value, SetGoodsArrivalDateTimeImpl)) 
          SetGoodsArrivalDateTimeImpl(value);
      }
    }
    private DateTime GetGoodsArrivalDateTimeImpl() {
      // Non-nullable DateTime read, unboxed the same way as the Guid columns, so a null result
      // would throw here too.
      return (System.DateTime)GetColumnValue(GoodsArrivalDateTimeColumn, typeof(System.DateTime), /* nullable */ false);
    }
    private void SetGoodsArrivalDateTimeImpl(DateTime value) {
      // Stores the DateTime as given; this method does not convert its Kind.
      SetColumnValue(GoodsArrivalDateTimeColumn, value);
    }

    #endregion
    #region EpuNUmber

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.EpuNUmber"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn EpuNUmberColumn {
      get {return TypedTable.EpuNUmberColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.EpuNUmber"/> column.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EpuNUmber {
      get {
        string value;
        // Unlike the other getters, GetEpuNUmberImpl passes nullable true, and casting a null
        // result to String yields null rather than throwing.
        if (GetInterceptor<string>("EpuNUmber", GetEpuNUmberImpl, out value)) return value;
        return GetEpuNUmberImpl();
      }
      set {
        if (!SetInterceptor<string>("EpuNUmber", value, SetEpuNUmberImpl)) 
          SetEpuNUmberImpl(value);
      }
    }
    private string GetEpuNUmberImpl() {
      return (System.String)GetColumnValue(EpuNUmberColumn, typeof(System.String), /* nullable */ true);
    }
    private void SetEpuNUmberImpl(String value) {
      // Stores the string as given; this method does not compare it against the MaxTextLength of
      // 4.
      SetColumnValue(EpuNUmberColumn, value);
    }

    #endregion
    #region ResponseDateTime

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepResponse.ResponseDateTime"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ResponseDateTimeColumn {
      get {return TypedTable.ResponseDateTimeColumn;}
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="DepResponse.ResponseDateTime"/> column.
    /// </summary>

    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ResponseDateTime {
      get {
        System.DateTime value;
        if (GetInterceptor<System.DateTime>("ResponseDateTime", GetResponseDateTimeImpl, out value)) return value;
        return GetResponseDateTimeImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime>("ResponseDateTime", value, SetResponseDateTimeImpl)) 
          SetResponseDateTimeImpl(value);
      }
    }
    private DateTime GetResponseDateTimeImpl() {
      // Passes false for nullable like the other non-nullable getters, only without the inline
      // label.
      return (System.DateTime)GetColumnValue(ResponseDateTimeColumn, typeof(System.DateTime), false);
    }
    private void SetResponseDateTimeImpl(DateTime value) {
      SetColumnValue(ResponseDateTimeColumn, value);
    }

    #endregion
    #region Public Static EntityColumns

    #region DepResponseIDEntityColumn

    /// <summary>
    /// Static descriptor of the column, giving the owning type, name and CLR type, then the
    /// nullable, primary-key and user-defined flags and the access type. DepResponseID is the only
    /// one of the eight with isPrimaryKey true. It is declared ReadWrite even though the row
    /// property has no setter.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn DepResponseIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "DepResponseID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ true, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region DepHeaderIDEntityColumn

    /// <summary>
    /// Non-nullable Guid, matching the false that GetDepHeaderIDImpl passes for nullable.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn DepHeaderIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "DepHeaderID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region IcsCodeIDEntityColumn

    /// <summary>
    /// Non-nullable Guid, in line with GetIcsCodeIDImpl.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn IcsCodeIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "IcsCodeID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region EntryRouteIDEntityColumn

    /// <summary>
    /// Non-nullable Guid, in line with GetEntryRouteIDImpl.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn EntryRouteIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "EntryRouteID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region StatusOfExportEntryIDEntityColumn

    /// <summary>
    /// Non-nullable Guid, in line with GetStatusOfExportEntryIDImpl.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn StatusOfExportEntryIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "StatusOfExportEntryID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region GoodsArrivalDateTimeEntityColumn

    /// <summary>
    /// First of the two DateTime descriptors, non-nullable like its getter.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn GoodsArrivalDateTimeEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "GoodsArrivalDateTime", typeof(System.DateTime), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region EpuNUmberEntityColumn

    /// <summary>
    /// The only descriptor with isNullable true, matching the nullable flag in GetEpuNUmberImpl;
    /// the other seven pass false in both places.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn EpuNUmberEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "EpuNUmber", typeof(System.String), /* isNullable */ true, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion

    #region ResponseDateTimeEntityColumn

    /// <summary>
    /// Last descriptor; its flags match the ResponseDateTime getter, non-nullable and not a key.
    /// </summary>
    public readonly static FensaFen.Persistence.EntityColumn ResponseDateTimeEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(DepResponse), "ResponseDateTime", typeof(System.DateTime), /* isNullable */ false, /* isPrimaryKey */ false, /* isUserDefined */ false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #endregion
  }
  #endregion
}
