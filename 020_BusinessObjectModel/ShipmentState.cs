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

  /// <summary>A row of data in the ShipmentState table.</summary>
  [Serializable]
  public sealed class ShipmentState : ShipmentStateDataRow {
    /// <summary>
    /// The private parameterless constructor passes a null DataRowBuilder to the base, so rows are
    /// normally made by ShipmentStateDataTable.NewRowFromBuilder with a real builder.
    /// </summary>
    private ShipmentState() : this(null) { }
    public ShipmentState(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The generated columns and relations of <see cref="ShipmentState"/>.</summary>
  [Serializable]
  public abstract class ShipmentStateDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    protected ShipmentStateDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable and casts base.Table; the cast holds because the table's
    /// NewRowFromBuilder builds ShipmentState rows, and it throws InvalidCastException for a row
    /// attached to any other table type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ShipmentStateDataTable TypedTable { get { return (ShipmentStateDataTable) base.Table; } }

    /// <summary>
    /// Static and marked new, so a call through this type resolves to ShipmentStateDataTable rather
    /// than to the base's table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ShipmentStateDataTable); }

    /// <summary>
    /// Each named state is one fixed row fetched by its primary key; the parameterless overload
    /// uses PersistenceManager.DefaultManager and the other lets the caller choose the manager.
    /// </summary>
    public static ShipmentState ShipmentCreated() { return ShipmentCreated(PersistenceManager.DefaultManager); }
    public static ShipmentState ShipmentCreated(PersistenceManager pManager) {
      // The as cast returns null rather than throwing when the manager yields nothing or an entity
      // of another type, so callers must allow for a null result.
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "6be32d73-52e5-47c8-9f50-9e79011f0e3e", true)) as ShipmentState;
    }

    public static ShipmentState FinalisationInProgress() { return FinalisationInProgress(PersistenceManager.DefaultManager); }
    public static ShipmentState FinalisationInProgress(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "5220a0b5-1b0d-444b-a99e-9e79011f5fcc", true)) as ShipmentState;
    }

    public static ShipmentState ShipmentFinalised() { return ShipmentFinalised(PersistenceManager.DefaultManager); }
    public static ShipmentState ShipmentFinalised(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "ba389d19-f453-4d10-adaa-9e79011f884c", true)) as ShipmentState;
    }

    public static ShipmentState ShipmentUnfinalised() { return ShipmentUnfinalised(PersistenceManager.DefaultManager); }
    public static ShipmentState ShipmentUnfinalised(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "a58584ad-0112-42b1-8c4f-9e79011f9883", true)) as ShipmentState;
    }

    public static ShipmentState ShipmentComplete() { return ShipmentComplete(PersistenceManager.DefaultManager); }
    public static ShipmentState ShipmentComplete(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "8065869a-cb38-42db-aff3-9e79011fa9fa", true)) as ShipmentState;
    }

    public static ShipmentState ErrorInFinalisation() { return ErrorInFinalisation(PersistenceManager.DefaultManager); }
    public static ShipmentState ErrorInFinalisation(PersistenceManager pManager) {
      return pManager.GetEntity(new PrimaryKey(typeof(ShipmentState), "5c2d379a-696a-4c35-90d1-9f4900711996", true)) as ShipmentState;
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentStateIDColumn { get { return TypedTable.ShipmentStateIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ShipmentStateID {
      get {
        Guid lval;
        // Interceptors get the first chance: when GetInterceptor returns true its value in lval is
        // used, otherwise the column is read directly. ShipmentStateID has no setter, so the key
        // is read-only through this class.
        if (GetInterceptor<Guid>("ShipmentStateID", GetShipmentStateIDImpl, out lval)) return lval;
        return GetShipmentStateIDImpl();
      }
    }
    /// <summary>
    /// The unboxing cast to Guid throws InvalidCastException if GetColumnValue returns anything
    /// other than a boxed Guid, for example DBNull.
    /// </summary>
    private Guid GetShipmentStateIDImpl() { return (Guid) GetColumnValue(ShipmentStateIDColumn, typeof(Guid), false); }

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
        // SetInterceptor returns true when an interceptor took the assignment; only when it
        // returns false is the value written to the column.
        if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
      }
    }
    private string GetDescriptionImpl() { return (string) GetColumnValue(DescriptionColumn, typeof(string), false); }
    private void SetDescriptionImpl(string value) { SetColumnValue(DescriptionColumn, value); }

    /// <summary>
    /// The ID descriptor differs from the Description descriptor only in its fifth argument, which
    /// is true here and false there.
    /// </summary>
    public static readonly EntityColumn ShipmentStateIDEntityColumn = new EntityColumn(typeof(ShipmentState), "ShipmentStateID", typeof(Guid), false, true, false);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ShipmentState), "Description", typeof(string), false, false, false);
  }

  /// <summary>The table of <see cref="ShipmentState"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class ShipmentStateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Column fields start null and are filled on first use by the accessor properties below.
    /// </summary>
    private DataColumn mShipmentStateIDColumn;
    private DataColumn mDescriptionColumn;

    public ShipmentStateDataTable() { }
    protected ShipmentStateDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ShipmentState(pRowBuilder); }
    protected override Type GetRowType() { return typeof(ShipmentState); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// The ?? caches the first GetColumn result, so later reads skip the name lookup.
    /// </summary>
    public DataColumn ShipmentStateIDColumn { get { return mShipmentStateIDColumn ?? (mShipmentStateIDColumn = GetColumn("ShipmentStateID", true)); } }
    public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to table ShipmentState under owner Shipment with an empty concurrency column name,
      // unlike Site's mapping, which names RowVersion.
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "Shipment", SourceTableName = "ShipmentState", ConcurrencyColumnName = "" };
      var cm = tm.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the two pairs added below, each mapping a column to a source
      // column of the same name.
      cm.Clear();
      cm.Add("ShipmentStateID", "ShipmentStateID");
      cm.Add("Description", "Description");
      return tm;
    }

    public override void InitColumnProperties() {
      // The base initialisation runs before the captions are set, and each caption is simply the
      // column's name.
      base.InitColumnProperties();
      ShipmentStateIDColumn.Caption = "ShipmentStateID";
      DescriptionColumn.Caption = "Description";
    }
  }
}
