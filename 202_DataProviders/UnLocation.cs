// Written for 202: the generated pieces of the UnLocation entity that the first commit lacks (UnLocation, UnLocationDataTable, UnLocationDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's UnLocationDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The UnLocation entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class UnLocation : UnLocationDataRow {
    /// <summary>
    /// This private constructor forwards a null builder to the public constructor. It cannot be
    /// called directly from other types.
    /// </summary>
    private UnLocation() : this(null) { }

    /// <summary>
    /// UnLocationDataTable.NewRowFromBuilder uses this constructor to create each row.
    /// </summary>
    public UnLocation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="UnLocation"/> entities (System.UnLocation).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class UnLocationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public UnLocationDataTable() { }

    /// <summary>
    /// This restores a serialized table. The class adds no fields, so the base handles all restored
    /// state.
    /// </summary>
    protected UnLocationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row created by this table is an UnLocation. GetRowType below must report the same
    /// type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new UnLocation(pRowBuilder); }

    protected override Type GetRowType() { return typeof(UnLocation); }

    /// <summary>
    /// Each accessor calls GetColumn with a literal name on every access. Renaming a column in the
    /// source table breaks the matching accessor and every typed property that reads through it.
    /// </summary>
    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID"); } }

    /// <summary>
    /// CountryID is required on the row type, while AirTransportZoneID on the next accessor is
    /// optional.
    /// </summary>
    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn AirTransportZoneIDColumn { get { return GetColumn("AirTransportZoneID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    /// <summary>
    /// Each Is column is its own boolean column. Nothing ties them together, so one location can be
    /// flagged as several kinds at once, for example both IsOceanPort and IsRailTerminal.
    /// </summary>
    public DataColumn IsOceanPortColumn { get { return GetColumn("IsOceanPort"); } }

    public DataColumn IsRailTerminalColumn { get { return GetColumn("IsRailTerminal"); } }

    public DataColumn IsRoadTerminalColumn { get { return GetColumn("IsRoadTerminal"); } }

    public DataColumn IsAirPortColumn { get { return GetColumn("IsAirPort"); } }

    /// <summary>
    /// IataPortCode and ChiefCode are optional string codes, separate from the required Code
    /// column.
    /// </summary>
    public DataColumn IataPortCodeColumn { get { return GetColumn("IataPortCode"); } }

    public DataColumn ChiefCodeColumn { get { return GetColumn("ChiefCode"); } }

    /// <summary>
    /// The coordinates are string columns. The table does no numeric conversion.
    /// </summary>
    public DataColumn CoordLatitudeColumn { get { return GetColumn("CoordLatitude"); } }

    public DataColumn CoordLongitudeColumn { get { return GetColumn("CoordLongitude"); } }

    public DataColumn IsInterAirportDestinationColumn { get { return GetColumn("IsInterAirportDestination"); } }

    public DataColumn IsPseudoPortColumn { get { return GetColumn("IsPseudoPort"); } }

    public DataColumn IsAirTranshipmentPortColumn { get { return GetColumn("IsAirTranshipmentPort"); } }

    public DataColumn IsMaritimeTranshipmentPortColumn { get { return GetColumn("IsMaritimeTranshipmentPort"); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive"); } }

    /// <summary>
    /// CreatedOn and CreatedBy are required, while ModifiedOn and ModifiedBy are nullable on the
    /// row type.
    /// </summary>
    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// The owner here is System, not Declaration as for TaxlineResponse, even though both tables
    /// derive from DeclarationBusinessObjectBaseDataTable. Changing either string remaps the entity
    /// to another source table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "UnLocation";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="UnLocation"/> entity.</summary>
  [Serializable]
  public abstract class UnLocationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Only the sealed UnLocation derives from this type here, constructed through the builder.
    /// </summary>
    protected UnLocationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// This casts Table to UnLocationDataTable. All column accessors below depend on this cast.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new UnLocationDataTable TypedTable { get { return (UnLocationDataTable)Table; } }

    /// <summary>
    /// This static method is hidden with new, so the class name used at the call site decides which
    /// table type is returned.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(UnLocationDataTable); }

    /// <summary>
    /// The key is flagged in the second position and has no setter. Nothing in this type assigns
    /// it.
    /// </summary>
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(UnLocation), "UnLocationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.UnLocationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid UnLocationID {
      get { return (Guid)GetColumnValue(UnLocationIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// CountryID is required. The false flags in the EntityColumn and in GetColumnValue agree, and
    /// the direct cast to Guid would throw if GetColumnValue returned null.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(UnLocation), "CountryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CountryID {
      get { return (Guid)GetColumnValue(CountryIDColumn, typeof(Guid), false); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    /// <summary>
    /// AirTransportZoneID is nullable, so a location can exist without an air transport zone.
    /// </summary>
    public static readonly EntityColumn AirTransportZoneIDEntityColumn = new EntityColumn(typeof(UnLocation), "AirTransportZoneID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirTransportZoneIDColumn { get { return TypedTable.AirTransportZoneIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AirTransportZoneID {
      get { return (Guid?)GetColumnValue(AirTransportZoneIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AirTransportZoneIDColumn, value); }
    }

    /// <summary>
    /// Code is flagged non-nullable, but string is a reference type, so the property type itself
    /// does not stop a null being read or assigned.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(UnLocation), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    /// <summary>
    /// Name has the same non-nullable string flags as Code.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(UnLocation), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      get { return (string)GetColumnValue(NameColumn, typeof(string), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    public static readonly EntityColumn IsOceanPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsOceanPort", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsOceanPortColumn { get { return TypedTable.IsOceanPortColumn; } }

    /// <summary>
    /// Boolean is the same type as bool. The direct cast means a null from GetColumnValue would
    /// throw rather than read as false.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsOceanPort {
      get { return (Boolean)GetColumnValue(IsOceanPortColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsOceanPortColumn, value); }
    }

    public static readonly EntityColumn IsRailTerminalEntityColumn = new EntityColumn(typeof(UnLocation), "IsRailTerminal", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRailTerminalColumn { get { return TypedTable.IsRailTerminalColumn; } }

    /// <summary>
    /// IsRailTerminal is a required flag, independent of IsOceanPort and the other port kinds.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsRailTerminal {
      get { return (Boolean)GetColumnValue(IsRailTerminalColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsRailTerminalColumn, value); }
    }

    public static readonly EntityColumn IsRoadTerminalEntityColumn = new EntityColumn(typeof(UnLocation), "IsRoadTerminal", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRoadTerminalColumn { get { return TypedTable.IsRoadTerminalColumn; } }

    /// <summary>
    /// IsRoadTerminal has the same required Boolean pattern as the other terminal flags.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsRoadTerminal {
      get { return (Boolean)GetColumnValue(IsRoadTerminalColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsRoadTerminalColumn, value); }
    }

    public static readonly EntityColumn IsAirPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsAirPort", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAirPortColumn { get { return TypedTable.IsAirPortColumn; } }

    /// <summary>
    /// IsAirPort is required. It is separate from IataPortCode, and nothing here requires a code
    /// when the flag is set.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsAirPort {
      get { return (Boolean)GetColumnValue(IsAirPortColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsAirPortColumn, value); }
    }

    /// <summary>
    /// IataPortCode is the first nullable string column here. The first flag is true and
    /// GetColumnValue gets true, but the property type stays string because strings already allow
    /// null.
    /// </summary>
    public static readonly EntityColumn IataPortCodeEntityColumn = new EntityColumn(typeof(UnLocation), "IataPortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IataPortCodeColumn { get { return TypedTable.IataPortCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string IataPortCode {
      get { return (string)GetColumnValue(IataPortCodeColumn, typeof(string), true); }
      set { SetColumnValue(IataPortCodeColumn, value); }
    }

    public static readonly EntityColumn ChiefCodeEntityColumn = new EntityColumn(typeof(UnLocation), "ChiefCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ChiefCodeColumn { get { return TypedTable.ChiefCodeColumn; } }

    /// <summary>
    /// ChiefCode is another optional string code. The property only reads and writes the column,
    /// with no checks.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string ChiefCode {
      get { return (string)GetColumnValue(ChiefCodeColumn, typeof(string), true); }
      set { SetColumnValue(ChiefCodeColumn, value); }
    }

    public static readonly EntityColumn CoordLatitudeEntityColumn = new EntityColumn(typeof(UnLocation), "CoordLatitude", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CoordLatitudeColumn { get { return TypedTable.CoordLatitudeColumn; } }

    /// <summary>
    /// The latitude is held as text. Any numeric use has to parse it first; the property does no
    /// parsing or range check.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string CoordLatitude {
      get { return (string)GetColumnValue(CoordLatitudeColumn, typeof(string), true); }
      set { SetColumnValue(CoordLatitudeColumn, value); }
    }

    public static readonly EntityColumn CoordLongitudeEntityColumn = new EntityColumn(typeof(UnLocation), "CoordLongitude", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CoordLongitudeColumn { get { return TypedTable.CoordLongitudeColumn; } }

    /// <summary>
    /// The longitude has the same optional string handling as CoordLatitude.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string CoordLongitude {
      get { return (string)GetColumnValue(CoordLongitudeColumn, typeof(string), true); }
      set { SetColumnValue(CoordLongitudeColumn, value); }
    }

    public static readonly EntityColumn IsInterAirportDestinationEntityColumn = new EntityColumn(typeof(UnLocation), "IsInterAirportDestination", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsInterAirportDestinationColumn { get { return TypedTable.IsInterAirportDestinationColumn; } }

    /// <summary>
    /// IsInterAirportDestination is required, so every row has a true or false value for it.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsInterAirportDestination {
      get { return (Boolean)GetColumnValue(IsInterAirportDestinationColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsInterAirportDestinationColumn, value); }
    }

    public static readonly EntityColumn IsPseudoPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsPseudoPort", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPseudoPortColumn { get { return TypedTable.IsPseudoPortColumn; } }

    /// <summary>
    /// IsPseudoPort is a required flag like the other port kinds.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsPseudoPort {
      get { return (Boolean)GetColumnValue(IsPseudoPortColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsPseudoPortColumn, value); }
    }

    public static readonly EntityColumn IsAirTranshipmentPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsAirTranshipmentPort", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAirTranshipmentPortColumn { get { return TypedTable.IsAirTranshipmentPortColumn; } }

    /// <summary>
    /// IsAirTranshipmentPort and IsMaritimeTranshipmentPort are separate columns. Nothing here
    /// derives either of them from IsAirPort or IsOceanPort.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsAirTranshipmentPort {
      get { return (Boolean)GetColumnValue(IsAirTranshipmentPortColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsAirTranshipmentPortColumn, value); }
    }

    public static readonly EntityColumn IsMaritimeTranshipmentPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsMaritimeTranshipmentPort", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsMaritimeTranshipmentPortColumn { get { return TypedTable.IsMaritimeTranshipmentPortColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsMaritimeTranshipmentPort {
      get { return (Boolean)GetColumnValue(IsMaritimeTranshipmentPortColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsMaritimeTranshipmentPortColumn, value); }
    }

    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(UnLocation), "IsActive", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    /// <summary>
    /// IsActive is a plain column. No code in this type filters or rejects inactive rows.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsActive {
      get { return (Boolean)GetColumnValue(IsActiveColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(UnLocation), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    /// <summary>
    /// CreatedOn is a required DateTime with a public setter. Nothing here fills it automatically.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(UnLocation), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    /// <summary>
    /// CreatedBy is a required Guid. Its false nullability flag and non-nullable property type
    /// agree.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get { return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(UnLocation), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    /// <summary>
    /// ModifiedOn is nullable, unlike CreatedOn, so reads need a HasValue check.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(UnLocation), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    /// <summary>
    /// ModifiedBy is nullable and pairs with ModifiedOn. Nothing here requires both to be set
    /// together.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get { return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(UnLocation), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// Int32 is the same type as the int used for RowVersion in the other entities. It is required
    /// and has a public setter.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
