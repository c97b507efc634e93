// Written for the build: the first commit holds no generated ErtsWarehouseLocationDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract base for the warehouse-location row. Each column gets a DataColumn accessor and a
  /// typed property that reads through GetColumnValue and writes through SetColumnValue, and the
  /// static EntityColumn fields at the end describe the same columns again. Each column name is
  /// spelled here, in that descriptor list and in ErtsWarehouseLocationDataTable, so a rename must
  /// change all three. The class is abstract, so the table's NewRowFromBuilder creates
  /// ErtsWarehouseLocation rows instead.
  /// </summary>
  [Serializable]
  public abstract class ErtsWarehouseLocationDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// DataRowBuilder has no public constructor, so this runs only when a DataTable creates a row,
    /// here through ErtsWarehouseLocationDataTable.NewRowFromBuilder.
    /// </summary>
    protected ErtsWarehouseLocationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable by casting the owning DataTable. A row held by any other table
    /// type makes this cast throw InvalidCastException, and every column accessor below goes
    /// through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ErtsWarehouseLocationDataTable TypedTable { get { return (ErtsWarehouseLocationDataTable)this.Table; } }

    /// <summary>
    /// Being static and marked new, it hides the base member rather than overriding it. The type
    /// returned depends on the class named at the call, not on a row's runtime type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(ErtsWarehouseLocationDataTable); }

    /// <summary>
    /// Looks the column up by name on each access with the one-argument GetColumn, while the
    /// table's own column properties pass true as a second argument.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsWarehouseLocationIDColumn { get { return TypedTable.GetColumn("ErtsWarehouseLocationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsWarehouseLocationID {
      // The cast to a non-nullable Guid would throw on unboxing if GetColumnValue returned null,
      // so this getter relies on the column holding a value. Every non-nullable property in this
      // class passes false as the third argument.
      get { return (System.Guid)GetColumnValue(ErtsWarehouseLocationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(ErtsWarehouseLocationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.GetColumn("BadgeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeID {
      get { return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(BadgeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LocationColumn { get { return TypedTable.GetColumn("Location"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Location {
      get { return (System.String)GetColumnValue(LocationColumn, typeof(System.String), false); }
      set { SetColumnValue(LocationColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.GetColumn("Description"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      // Description is the only property here passing true as the third argument, and
      // DescriptionEntityColumn is the only descriptor here with a true fourth argument. Location
      // is also a string but passes false in both places, so the flag follows the column, not the
      // CLR type, and the two places must be kept in step.
      get { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    /// <summary>
    /// CreatedBy and ModifiedBy are strings here and ModifiedOn is a non-nullable DateTime.
    /// EuCustomsOfficeDataRow types CreatedBy as Guid and ModifiedOn and ModifiedBy as nullable, so
    /// code filling these columns cannot treat the two rows alike.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String CreatedBy {
      get { return (System.String)GetColumnValue(CreatedByColumn, typeof(System.String), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get { return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ModifiedBy {
      get { return (System.String)GetColumnValue(ModifiedByColumn, typeof(System.String), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Badge_ErtsWarehouseLocation", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      // Resolves the parent through the named relation each time it is read. No Badge object is
      // kept on the row, so each read reflects the row as it is at that moment.
      get { return GetParent<Badge>(EntityRelations.Badge_ErtsWarehouseLocation); }
      // Stores no Badge object; it only copies the Badge's BadgeID value into BadgeIDColumn. A
      // null argument, or a Badge whose IsNullEntity is true, writes null instead, and the
      // short-circuit || keeps IsNullEntity from being read on a null reference.
      set { SetColumnValue(BadgeIDColumn, value == null || value.IsNullEntity ? null : value["BadgeID"]); }
    }

    /// <summary>
    /// Built once when the type initialises, each descriptor names the concrete
    /// ErtsWarehouseLocation type, the column name, its CLR type, three flags and ReadWrite access.
    /// Only this ID descriptor passes true as the fifth argument.
    /// </summary>
    public static readonly EntityColumn ErtsWarehouseLocationIDEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ErtsWarehouseLocationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "Location", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="ErtsWarehouseLocation"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ErtsWarehouseLocationDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    public ErtsWarehouseLocationDataTable() { }

    /// <summary>
    /// DataTable implements ISerializable, and deserialization calls this constructor, which hands
    /// the stored state to the base.
    /// </summary>
    protected ErtsWarehouseLocationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this factory to create its rows, so each row of this table is an
    /// ErtsWarehouseLocation; the abstract ErtsWarehouseLocationDataRow could not be returned here.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ErtsWarehouseLocation(pRowBuilder); }

    /// <summary>
    /// Must name the same type the factory above creates, since DataTable takes this as the type of
    /// its rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(ErtsWarehouseLocation); }

    /// <summary>
    /// Returns the fixed key "default", the same string EuCustomsOfficeDataTable returns.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Passes true as GetColumn's second argument, unlike the row-side accessors. Each name string
    /// here must match the one used in ErtsWarehouseLocationDataRow.
    /// </summary>
    public DataColumn ErtsWarehouseLocationIDColumn { get { return GetColumn("ErtsWarehouseLocationID", true); } }

    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID", true); } }

    public DataColumn LocationColumn { get { return GetColumn("Location", true); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description", true); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }
}
