// Written for 202: the generated pieces of the CountryGroup entity that the first commit lacks (CountryGroup, CountryGroupDataTable, CountryGroupDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's CountryGroupDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The CountryGroup entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class CountryGroup : CountryGroupDataRow {
    /// <summary>
    /// Chains to the public constructor with a null builder; being private, it can only be called
    /// directly from inside CountryGroup.
    /// </summary>
    private CountryGroup() : this(null) { }

    /// <summary>
    /// CountryGroupDataTable.NewRowFromBuilder calls this constructor and passes on the builder it
    /// is given.
    /// </summary>
    public CountryGroup(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="CountryGroup"/> entities (Declaration.CountryGroup).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CountryGroupDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public CountryGroupDataTable() { }

    /// <summary>
    /// This is the deserialization constructor in the standard ISerializable shape, and it only
    /// hands the info and context on to the base table.
    /// </summary>
    protected CountryGroupDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a CountryGroup. That is what lets
    /// CountryGroupDataRow.TypedTable cast its Table back to CountryGroupDataTable.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new CountryGroup(pRowBuilder); }

    /// <summary>
    /// This must name the same type NewRowFromBuilder builds, so that the reported row type and the
    /// rows actually created agree.
    /// </summary>
    protected override Type GetRowType() { return typeof(CountryGroup); }

    /// <summary>
    /// Each column property looks its column up by name on every call. The names must match those
    /// in the row's EntityColumn fields, e.g. "CountryGroupID".
    /// </summary>
    public DataColumn CountryGroupIDColumn { get { return GetColumn("CountryGroupID"); } }

    public DataColumn QuasalixTariffCodeColumn { get { return GetColumn("QuasalixTariffCode"); } }

    public DataColumn CountryGroupNameColumn { get { return GetColumn("CountryGroupName"); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps the table to the Declaration owner and the CountryGroup source table; changing either
    /// string changes which database table rows are read from and written to.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "CountryGroup";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="CountryGroup"/> entity.</summary>
  [Serializable]
  public abstract class CountryGroupDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected CountryGroupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable. The cast throws InvalidCastException if the row belongs to a
    /// table of another type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CountryGroupDataTable TypedTable { get { return (CountryGroupDataTable)Table; } }

    /// <summary>
    /// Because this is static and declared with new, the result depends on the type named in the
    /// call. Through CountryGroupDataRow it returns CountryGroupDataTable; through a base type it
    /// returns whatever that base returns.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(CountryGroupDataTable); }

    /// <summary>
    /// The fourth argument is true only for QuasalixTariffCode and Description, the same two
    /// columns whose getters pass true to GetColumnValue; keep the pair in step when changing a
    /// column.
    /// </summary>
    public static readonly EntityColumn CountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroup), "CountryGroupID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryGroupIDColumn { get { return TypedTable.CountryGroupIDColumn; } }

    /// <summary>
    /// Unlike the other columns this property has no setter, so the ID cannot be assigned through
    /// it.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CountryGroupID {
      // The cast throws unless GetColumnValue returns a boxed Guid.
      get { return (Guid)GetColumnValue(CountryGroupIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn QuasalixTariffCodeEntityColumn = new EntityColumn(typeof(CountryGroup), "QuasalixTariffCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn QuasalixTariffCodeColumn { get { return TypedTable.QuasalixTariffCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string QuasalixTariffCode {
      // Passes true as the third argument, as Description does; the string cast also lets a null
      // through.
      get { return (string)GetColumnValue(QuasalixTariffCodeColumn, typeof(string), true); }
      // Writes go through SetColumnValue using the column taken from TypedTable, so the row must
      // belong to a CountryGroupDataTable.
      set { SetColumnValue(QuasalixTariffCodeColumn, value); }
    }

    public static readonly EntityColumn CountryGroupNameEntityColumn = new EntityColumn(typeof(CountryGroup), "CountryGroupName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryGroupNameColumn { get { return TypedTable.CountryGroupNameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CountryGroupName {
      // Passes false here, unlike the string columns on either side of it.
      get { return (string)GetColumnValue(CountryGroupNameColumn, typeof(string), false); }
      set { SetColumnValue(CountryGroupNameColumn, value); }
    }

    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(CountryGroup), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      // Unboxing to bool throws if the returned object is anything other than a boxed bool,
      // including null.
      get { return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CountryGroup), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    /// <summary>
    /// RowVersion is an int column with a setter, so callers can assign it like the other writable
    /// columns.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CountryGroup), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // The same unboxing rule applies as for IsActive: the returned object must be a boxed int.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
