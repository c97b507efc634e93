// Written for 202: the generated pieces of the WarehousingResponse entity that the first commit lacks (WarehousingResponseDataTable, WarehousingResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's WarehousingResponseDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="WarehousingResponse"/> entities (Declaration.WarehousingResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class WarehousingResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// The constructor adds nothing itself. The column properties below find their columns by name,
    /// so the table's schema must supply every name they use.
    /// </summary>
    public WarehousingResponseDataTable() { }

    /// <summary>
    /// This is the deserialization constructor of the ISerializable pattern DataTable uses. It
    /// forwards to the base and restores nothing extra.
    /// </summary>
    protected WarehousingResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a WarehousingResponse built from the builder DataTable
    /// supplies. The cast in WarehousingResponseDataRow.TypedTable succeeds because rows come from
    /// here.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new WarehousingResponse(pRowBuilder); }

    /// <summary>
    /// This names the same row type that NewRowFromBuilder creates, so the two must change
    /// together.
    /// </summary>
    protected override Type GetRowType() { return typeof(WarehousingResponse); }

    /// <summary>
    /// Nineteen column properties follow: the key, nine Premises columns and nine Spoff columns.
    /// Each name passed to GetColumn must equal the name in the matching EntityColumn on the row
    /// class.
    /// </summary>
    public DataColumn WarehousingResponseIDColumn { get { return GetColumn("WarehousingResponseID"); } }

    public DataColumn PremisesCodeColumn { get { return GetColumn("PremisesCode"); } }

    public DataColumn PremisesNameColumn { get { return GetColumn("PremisesName"); } }

    public DataColumn PremisesStreetColumn { get { return GetColumn("PremisesStreet"); } }

    public DataColumn PremisesStreet2Column { get { return GetColumn("PremisesStreet2"); } }

    public DataColumn PremisesStreet3Column { get { return GetColumn("PremisesStreet3"); } }

    public DataColumn PremisesStreet4Column { get { return GetColumn("PremisesStreet4"); } }

    public DataColumn PremisesCityColumn { get { return GetColumn("PremisesCity"); } }

    public DataColumn PremisesPostCodeColumn { get { return GetColumn("PremisesPostCode"); } }

    public DataColumn PremisesCountryCodeColumn { get { return GetColumn("PremisesCountryCode"); } }

    /// <summary>
    /// In the Spoff group Name comes before Code, the reverse of the Premises group. Lookup is by
    /// the string argument, so declaration order has no effect.
    /// </summary>
    public DataColumn SpoffNameColumn { get { return GetColumn("SpoffName"); } }

    public DataColumn SpoffCodeColumn { get { return GetColumn("SpoffCode"); } }

    public DataColumn SpoffStreetColumn { get { return GetColumn("SpoffStreet"); } }

    public DataColumn SpoffStreet2Column { get { return GetColumn("SpoffStreet2"); } }

    public DataColumn SpoffStreet3Column { get { return GetColumn("SpoffStreet3"); } }

    public DataColumn SpoffStreet4Column { get { return GetColumn("SpoffStreet4"); } }

    public DataColumn SpoffCityColumn { get { return GetColumn("SpoffCity"); } }

    public DataColumn SpoffPostCodeColumn { get { return GetColumn("SpoffPostCode"); } }

    /// <summary>
    /// CountryCode closes the Spoff group. Each Premises column has a Spoff column with the same
    /// suffix.
    /// </summary>
    public DataColumn SpoffCountryCodeColumn { get { return GetColumn("SpoffCountryCode"); } }

    /// <summary>
    /// Owner and table name together identify the source table these rows map to. Both strings are
    /// literals, so renaming the table means editing them here.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "WarehousingResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="WarehousingResponse"/> entity.</summary>
  [Serializable]
  public abstract class WarehousingResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Passes the builder straight to the base; the row holds no fields of its own besides the
    /// static EntityColumn descriptors.
    /// </summary>
    protected WarehousingResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts Table to the typed table and throws InvalidCastException if the row belongs to another
    /// table type. Every column property of this row resolves through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new WarehousingResponseDataTable TypedTable { get { return (WarehousingResponseDataTable)Table; } }

    /// <summary>
    /// Static partner of the table's GetRowType; the new modifier hides the base class's static
    /// method of the same name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(WarehousingResponseDataTable); }

    /// <summary>
    /// The key is the only EntityColumn here with a fifth argument of true and a fourth of false.
    /// Its getter also passes false, while every other column of this entity passes true in both
    /// places.
    /// </summary>
    public static readonly EntityColumn WarehousingResponseIDEntityColumn = new EntityColumn(typeof(WarehousingResponse), "WarehousingResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WarehousingResponseIDColumn { get { return TypedTable.WarehousingResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid WarehousingResponseID {
      // There is no setter, so the key can be read but not assigned through this class.
      get { return (Guid)GetColumnValue(WarehousingResponseIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The fourth argument is true for this and every string column of this entity, unlike Code and
    /// Description on ValuationAdjustment. Each getter's third argument follows the same value.
    /// </summary>
    public static readonly EntityColumn PremisesCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCodeColumn { get { return TypedTable.PremisesCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesCode {
      // Reading PremisesCode runs PremisesCode, then PremisesCodeColumn, then
      // TypedTable.PremisesCodeColumn, then GetColumn("PremisesCode"), then GetColumnValue with
      // true. Renaming the column means changing the EntityColumn string and the table property's
      // string together.
      get { return (string)GetColumnValue(PremisesCodeColumn, typeof(string), true); }
      // Takes any string, null included, and hands it to SetColumnValue unchanged. No length or
      // format check is made in this class.
      set { SetColumnValue(PremisesCodeColumn, value); }
    }

    public static readonly EntityColumn PremisesNameEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesNameColumn { get { return TypedTable.PremisesNameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesName {
      get { return (string)GetColumnValue(PremisesNameColumn, typeof(string), true); }
      set { SetColumnValue(PremisesNameColumn, value); }
    }

    /// <summary>
    /// The four street lines are separate columns, each with its own EntityColumn, row column
    /// property and typed property. Nothing here joins them into one address.
    /// </summary>
    public static readonly EntityColumn PremisesStreetEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesStreet", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesStreetColumn { get { return TypedTable.PremisesStreetColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesStreet {
      get { return (string)GetColumnValue(PremisesStreetColumn, typeof(string), true); }
      set { SetColumnValue(PremisesStreetColumn, value); }
    }

    public static readonly EntityColumn PremisesStreet2EntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesStreet2", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesStreet2Column { get { return TypedTable.PremisesStreet2Column; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesStreet2 {
      get { return (string)GetColumnValue(PremisesStreet2Column, typeof(string), true); }
      set { SetColumnValue(PremisesStreet2Column, value); }
    }

    public static readonly EntityColumn PremisesStreet3EntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesStreet3", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesStreet3Column { get { return TypedTable.PremisesStreet3Column; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesStreet3 {
      get { return (string)GetColumnValue(PremisesStreet3Column, typeof(string), true); }
      set { SetColumnValue(PremisesStreet3Column, value); }
    }

    public static readonly EntityColumn PremisesStreet4EntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesStreet4", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesStreet4Column { get { return TypedTable.PremisesStreet4Column; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesStreet4 {
      // Street4 is the last of the Premises street lines and follows the same true flag as the
      // others.
      get { return (string)GetColumnValue(PremisesStreet4Column, typeof(string), true); }
      set { SetColumnValue(PremisesStreet4Column, value); }
    }

    public static readonly EntityColumn PremisesCityEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesCity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCityColumn { get { return TypedTable.PremisesCityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesCity {
      get { return (string)GetColumnValue(PremisesCityColumn, typeof(string), true); }
      set { SetColumnValue(PremisesCityColumn, value); }
    }

    /// <summary>
    /// Postcode and country code are plain strings here; no format is checked in this class.
    /// </summary>
    public static readonly EntityColumn PremisesPostCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesPostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesPostCodeColumn { get { return TypedTable.PremisesPostCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesPostCode {
      get { return (string)GetColumnValue(PremisesPostCodeColumn, typeof(string), true); }
      set { SetColumnValue(PremisesPostCodeColumn, value); }
    }

    /// <summary>
    /// CountryCode closes the Premises group; the Spoff group that follows repeats the same
    /// suffixes and the same EntityColumn arguments.
    /// </summary>
    public static readonly EntityColumn PremisesCountryCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "PremisesCountryCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCountryCodeColumn { get { return TypedTable.PremisesCountryCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PremisesCountryCode {
      get { return (string)GetColumnValue(PremisesCountryCodeColumn, typeof(string), true); }
      set { SetColumnValue(PremisesCountryCodeColumn, value); }
    }

    /// <summary>
    /// The Spoff group starts with Name rather than Code. Its EntityColumn arguments are identical
    /// to those of the Premises columns apart from the column name.
    /// </summary>
    public static readonly EntityColumn SpoffNameEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffNameColumn { get { return TypedTable.SpoffNameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffName {
      get { return (string)GetColumnValue(SpoffNameColumn, typeof(string), true); }
      set { SetColumnValue(SpoffNameColumn, value); }
    }

    /// <summary>
    /// Same shape as PremisesCodeEntityColumn: nullable flag true, key flag false, read-write
    /// access.
    /// </summary>
    public static readonly EntityColumn SpoffCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffCodeColumn { get { return TypedTable.SpoffCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffCode {
      get { return (string)GetColumnValue(SpoffCodeColumn, typeof(string), true); }
      set { SetColumnValue(SpoffCodeColumn, value); }
    }

    public static readonly EntityColumn SpoffStreetEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffStreet", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffStreetColumn { get { return TypedTable.SpoffStreetColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffStreet {
      // The getter passes true, matching the fourth argument of SpoffStreetEntityColumn.
      get { return (string)GetColumnValue(SpoffStreetColumn, typeof(string), true); }
      set { SetColumnValue(SpoffStreetColumn, value); }
    }

    public static readonly EntityColumn SpoffStreet2EntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffStreet2", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffStreet2Column { get { return TypedTable.SpoffStreet2Column; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffStreet2 {
      get { return (string)GetColumnValue(SpoffStreet2Column, typeof(string), true); }
      set { SetColumnValue(SpoffStreet2Column, value); }
    }

    public static readonly EntityColumn SpoffStreet3EntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffStreet3", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffStreet3Column { get { return TypedTable.SpoffStreet3Column; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffStreet3 {
      get { return (string)GetColumnValue(SpoffStreet3Column, typeof(string), true); }
      set { SetColumnValue(SpoffStreet3Column, value); }
    }

    /// <summary>
    /// This is the fourth Spoff street line, paired by suffix with PremisesStreet4.
    /// </summary>
    public static readonly EntityColumn SpoffStreet4EntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffStreet4", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffStreet4Column { get { return TypedTable.SpoffStreet4Column; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffStreet4 {
      get { return (string)GetColumnValue(SpoffStreet4Column, typeof(string), true); }
      set { SetColumnValue(SpoffStreet4Column, value); }
    }

    public static readonly EntityColumn SpoffCityEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffCity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffCityColumn { get { return TypedTable.SpoffCityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffCity {
      get { return (string)GetColumnValue(SpoffCityColumn, typeof(string), true); }
      set { SetColumnValue(SpoffCityColumn, value); }
    }

    /// <summary>
    /// The column name string must match SpoffPostCodeColumn's GetColumn argument on the table, or
    /// the lookup finds a different column.
    /// </summary>
    public static readonly EntityColumn SpoffPostCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffPostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffPostCodeColumn { get { return TypedTable.SpoffPostCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffPostCode {
      get { return (string)GetColumnValue(SpoffPostCodeColumn, typeof(string), true); }
      set { SetColumnValue(SpoffPostCodeColumn, value); }
    }

    public static readonly EntityColumn SpoffCountryCodeEntityColumn = new EntityColumn(typeof(WarehousingResponse), "SpoffCountryCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SpoffCountryCodeColumn { get { return TypedTable.SpoffCountryCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SpoffCountryCode {
      // This is the last column of the entity. A new column here needs an EntityColumn, a row
      // column property, a typed property and a table column property with one shared name.
      get { return (string)GetColumnValue(SpoffCountryCodeColumn, typeof(string), true); }
      // Hands the value to SetColumnValue on the same column the getter reads.
      set { SetColumnValue(SpoffCountryCodeColumn, value); }
    }
  }
}
