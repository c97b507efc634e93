// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>A row of data in the ShipmentType table.</summary>
  [Serializable]
  public sealed class ShipmentType : ShipmentTypeDataRow {
    /// <summary>
    /// The private constructor hands a null builder to the base; rows are normally created by
    /// ShipmentTypeDataTable.NewRowFromBuilder through the public constructor.
    /// </summary>
    private ShipmentType() : this(null) { }
    public ShipmentType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The generated columns and relations of <see cref="ShipmentType"/>.</summary>
  [Serializable]
  public abstract class ShipmentTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    protected ShipmentTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts base.Table to ShipmentTypeDataTable; this holds for rows built by that table, since
    /// its NewRowFromBuilder returns ShipmentType, and throws InvalidCastException otherwise.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ShipmentTypeDataTable TypedTable { get { return (ShipmentTypeDataTable) base.Table; } }

    /// <summary>
    /// Hides the base's static GetTableType, so ShipmentTypeDataRow.GetTableType() returns
    /// ShipmentTypeDataTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ShipmentTypeDataTable); }

    /// <summary>
    /// Five fixed types are exposed, each one entity loaded by a constant primary key; every pair
    /// has a default-manager overload that forwards to the overload taking an explicit
    /// PersistenceManager.
    /// </summary>
    public static ShipmentType AirExport() { return AirExport(PersistenceManager.DefaultManager); }
    public static ShipmentType AirExport(PersistenceManager pManager) {
      // If the lookup yields null or an entity that is not a ShipmentType, the as cast gives null,
      // so an absent row surfaces as a null return rather than an exception here.
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentType), "fd44801b-35ed-47ba-beba-9e3f00a74b2e", true)) as ShipmentType;
    }

    public static ShipmentType OceanExport() { return OceanExport(PersistenceManager.DefaultManager); }
    public static ShipmentType OceanExport(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentType), "338640f4-226a-42af-a0fd-9e3f00a76bf3", true)) as ShipmentType;
    }

    public static ShipmentType OceanImport() { return OceanImport(PersistenceManager.DefaultManager); }
    public static ShipmentType OceanImport(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentType), "cbae8b16-0001-4592-8c43-9e3f00a7587c", true)) as ShipmentType;
    }

    public static ShipmentType RoadExport() { return RoadExport(PersistenceManager.DefaultManager); }
    public static ShipmentType RoadExport(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentType), "bdb64a8b-18eb-4ac4-b834-f761c123131a", true)) as ShipmentType;
    }

    public static ShipmentType RoadImport() { return RoadImport(PersistenceManager.DefaultManager); }
    public static ShipmentType RoadImport(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentType), "d6d109a4-4910-4f51-a608-94282e17fb36", true)) as ShipmentType;
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentTypeIDColumn { get { return TypedTable.ShipmentTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ShipmentTypeID {
      get {
        Guid lval;
        // GetInterceptor may supply the value; when it returns false the column is read through
        // GetShipmentTypeIDImpl. With no setter, the key cannot be changed through this property.
        if (GetInterceptor<Guid>("ShipmentTypeID", GetShipmentTypeIDImpl, out lval)) return lval;
        return GetShipmentTypeIDImpl();
      }
    }
    private Guid GetShipmentTypeIDImpl() { return (Guid) GetColumnValue(ShipmentTypeIDColumn, typeof(Guid), false); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string lval;
        if (GetInterceptor<string>("Description", GetDescriptionImpl, out lval)) return lval;
        return GetDescriptionImpl();
      }
      set {
        // A true result from SetInterceptor means an interceptor handled the write, so
        // SetDescriptionImpl is skipped.
        if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
      }
    }
    private string GetDescriptionImpl() { return (string) GetColumnValue(DescriptionColumn, typeof(string), false); }
    private void SetDescriptionImpl(string value) { SetColumnValue(DescriptionColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsImportColumn { get { return TypedTable.IsImportColumn; } }

    /// <summary>
    /// IsImport and IsExport are separate bool columns, each with its own getter, setter and
    /// interceptor name, so writing one leaves the other unchanged and a row may hold any of the
    /// four combinations.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsImport {
      get {
        bool lval;
        if (GetInterceptor<bool>("IsImport", GetIsImportImpl, out lval)) return lval;
        return GetIsImportImpl();
      }
      set {
        if (!SetInterceptor<bool>("IsImport", value, SetIsImportImpl)) SetIsImportImpl(value);
      }
    }
    /// <summary>
    /// Unboxing to bool throws InvalidCastException if the column value is not a boxed bool, for
    /// example DBNull.
    /// </summary>
    private bool GetIsImportImpl() { return (bool) GetColumnValue(IsImportColumn, typeof(bool), false); }
    private void SetIsImportImpl(bool value) { SetColumnValue(IsImportColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportColumn { get { return TypedTable.IsExportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsExport {
      get {
        bool lval;
        if (GetInterceptor<bool>("IsExport", GetIsExportImpl, out lval)) return lval;
        return GetIsExportImpl();
      }
      set {
        if (!SetInterceptor<bool>("IsExport", value, SetIsExportImpl)) SetIsExportImpl(value);
      }
    }
    private bool GetIsExportImpl() { return (bool) GetColumnValue(IsExportColumn, typeof(bool), false); }
    private void SetIsExportImpl(bool value) { SetColumnValue(IsExportColumn, value); }

    /// <summary>
    /// Of the four descriptors only ShipmentTypeIDEntityColumn passes true as its fifth argument;
    /// the other arguments follow each column's name and CLR type.
    /// </summary>
    public static readonly EntityColumn ShipmentTypeIDEntityColumn = new EntityColumn(typeof(ShipmentType), "ShipmentTypeID", typeof(Guid), false, true, false);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ShipmentType), "Description", typeof(string), false, false, false);
    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(ShipmentType), "IsImport", typeof(bool), false, false, false);
    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(ShipmentType), "IsExport", typeof(bool), false, false, false);
  }

  /// <summary>The table of <see cref="ShipmentType"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class ShipmentTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Backing fields for the lazily resolved columns; each stays null until its accessor below
    /// first runs.
    /// </summary>
    private DataColumn mShipmentTypeIDColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mIsImportColumn;
    private DataColumn mIsExportColumn;

    public ShipmentTypeDataTable() { }
    protected ShipmentTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a ShipmentType, which is what lets
    /// ShipmentTypeDataRow.TypedTable cast back to this class.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ShipmentType(pRowBuilder); }
    protected override Type GetRowType() { return typeof(ShipmentType); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Each accessor fills its field with GetColumn on first access via ??, so the name lookup runs
    /// once per column per table instance.
    /// </summary>
    public DataColumn ShipmentTypeIDColumn { get { return mShipmentTypeIDColumn ?? (mShipmentTypeIDColumn = GetColumn("ShipmentTypeID", true)); } }
    public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }
    public DataColumn IsImportColumn { get { return mIsImportColumn ?? (mIsImportColumn = GetColumn("IsImport", true)); } }
    public DataColumn IsExportColumn { get { return mIsExportColumn ?? (mIsExportColumn = GetColumn("IsExport", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // The source table is ShipmentType under owner Shipment, and the concurrency column name is
      // empty.
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "Shipment", SourceTableName = "ShipmentType", ConcurrencyColumnName = "" };
      var cm = tm.TableMapping.ColumnMappings;
      // The column mappings are cleared and then rebuilt as four same-name pairs, one for each
      // column resolved above.
      cm.Clear();
      cm.Add("ShipmentTypeID", "ShipmentTypeID");
      cm.Add("Description", "Description");
      cm.Add("IsImport", "IsImport");
      cm.Add("IsExport", "IsExport");
      return tm;
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first, then each of the four columns gets its own name as its
      // caption.
      base.InitColumnProperties();
      ShipmentTypeIDColumn.Caption = "ShipmentTypeID";
      DescriptionColumn.Caption = "Description";
      IsImportColumn.Caption = "IsImport";
      IsExportColumn.Caption = "IsExport";
    }
  }
}
