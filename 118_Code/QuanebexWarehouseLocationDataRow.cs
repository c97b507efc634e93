// Written for 118: the generated pieces of the QuanebexWarehouseLocation entity that the first commit lacks (its DataRow and
// table), in the form of the generated entities beside them; the columns are those of Ccsuk.ErtsWarehouseLocation (020's ErtsWarehouseLocation).
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="QuanebexWarehouseLocation"/> entity.</summary>
  [Serializable]
  public abstract class QuanebexWarehouseLocationDataRow : QuanebexBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, so rows come only from QuanebexWarehouseLocationDataTable.NewRowFromBuilder, which
    /// passes its DataRowBuilder to the concrete QuanebexWarehouseLocation.
    /// </summary>
    protected QuanebexWarehouseLocationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a cast of Table to the typed table; every column property
    /// goes through it, so a row held by a table of another type fails with InvalidCastException on
    /// its first column access.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new QuanebexWarehouseLocationDataTable TypedTable { get { return (QuanebexWarehouseLocationDataTable)Table; } }

    /// <summary>
    /// Static, so the table type is known from the entity type without a row; it must name the
    /// table whose NewRowFromBuilder creates this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(QuanebexWarehouseLocationDataTable); }

    /// <summary>
    /// Among the boolean arguments, only this key column has true in the second place, and it is
    /// also the only column without a setter; its first boolean is false, as is the last argument
    /// its getter passes to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn QuanebexWarehouseLocationIDEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "QuanebexWarehouseLocationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn QuanebexWarehouseLocationIDColumn { get { return TypedTable.QuanebexWarehouseLocationIDColumn; } }

    /// <summary>
    /// No setter, so the key can be read but not assigned through this property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid QuanebexWarehouseLocationID {
      get { return (Guid)GetColumnValue(QuanebexWarehouseLocationIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The EntityColumn name string, the table's GetColumn string and the mapping target stay
    /// identical for this and every other column of the entity.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.BadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      // The value is unboxed with a direct cast, so GetColumnValue must return a boxed Guid here;
      // a null would throw NullReferenceException.
      get { return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false); }
      set { SetColumnValue(BadgeIDColumn, value); }
    }

    public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "Location", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LocationColumn { get { return TypedTable.LocationColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Location {
      get { return (string)GetColumnValue(LocationColumn, typeof(string), false); }
      set { SetColumnValue(LocationColumn, value); }
    }

    /// <summary>
    /// The only column whose first boolean is true, and its getter is the only one passing true to
    /// GetColumnValue; the other nine use false in both places.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      // A reference-type cast, so a null result passes through as null instead of throwing.
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      // Unboxed like the Guid columns, so a value that is not a bool would throw
      // InvalidCastException.
      get { return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CreatedBy {
      get { return (string)GetColumnValue(CreatedByColumn, typeof(string), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get { return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ModifiedBy {
      get { return (string)GetColumnValue(ModifiedByColumn, typeof(string), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuanebexWarehouseLocation), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

  }

  /// <summary>The table of the <see cref="QuanebexWarehouseLocation"/> entities (Ccsuk.ErtsWarehouseLocation).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class QuanebexWarehouseLocationDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Adds no columns itself; the properties below look each one up by name.
    /// </summary>
    public QuanebexWarehouseLocationDataTable() { }

    /// <summary>
    /// Serialization constructor for the [Serializable] table; it only forwards to the base.
    /// </summary>
    protected QuanebexWarehouseLocationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Supplies the concrete entity for every new row, which is what lets the row side's TypedTable
    /// cast succeed for rows of this table.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new QuanebexWarehouseLocation(pRowBuilder); }

    protected override Type GetRowType() { return typeof(QuanebexWarehouseLocation); }

    /// <summary>
    /// Each property resolves its column by name on every call; the names match the EntityColumn
    /// names in the row class and the targets in CreateTableMappingInfo.
    /// </summary>
    public DataColumn QuanebexWarehouseLocationIDColumn { get { return GetColumn("QuanebexWarehouseLocationID"); } }

    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID"); } }

    public DataColumn LocationColumn { get { return GetColumn("Location"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Backs the entity with Ccsuk.ErtsWarehouseLocation. Each Add pairs a source column with an
    /// entity column, and only the key is renamed while the other nine keep their names.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "ErtsWarehouseLocation";
      var mappings = info.TableMapping.ColumnMappings;
      // Source ErtsWarehouseLocationID fills QuanebexWarehouseLocationID, the key that has no
      // setter in the row class.
      mappings.Add("ErtsWarehouseLocationID", "QuanebexWarehouseLocationID");
      mappings.Add("BadgeID", "BadgeID");
      mappings.Add("Location", "Location");
      mappings.Add("Description", "Description");
      mappings.Add("IsActive", "IsActive");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      // Last of ten pairs, one per column property; a new column needs its pair added here as well
      // as its EntityColumn and its table property.
      mappings.Add("RowVersion", "RowVersion");
      return info;
    }
  }
}
