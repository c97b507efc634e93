// Written for the build: the first commit holds no generated UnLocationDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract row base for UnLocation entities, using the same direct GetColumnValue and
  /// SetColumnValue access as TeamDataRow. UnLocationDataTable below creates the concrete rows
  /// through NewRowFromBuilder. The sealed UnLocation class at the end of the file is the type it
  /// returns. Optional columns are read with true, and value-type optional columns are cast to
  /// nullable types.
  /// </summary>
  [Serializable]
  public abstract class UnLocationDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected, so rows are made only through derived types such as UnLocation, which the table's
    /// NewRowFromBuilder returns.
    /// </summary>
    protected UnLocationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable. The cast to UnLocationDataTable holds for rows created by the
    /// table below and throws InvalidCastException for a row whose table is some other type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new UnLocationDataTable TypedTable { get { return (UnLocationDataTable)this.Table; } }

    /// <summary>
    /// Reports the table type statically. Because it hides rather than overrides, the answer
    /// depends on the type named at the call site.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(UnLocationDataTable); }

    /// <summary>
    /// Row properties look columns up with the one-argument GetColumn on every access.
    /// UnLocationDataTable exposes its own typed column properties that call GetColumn with a
    /// second argument of true. Both look a column up by the same name.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.GetColumn("UnLocationID"); } }
    /// <summary>
    /// UnLocationID is the column whose EntityColumn descriptor alone has its second flag set. It
    /// is read non-nullable, so if GetColumnValue returned null the unboxing cast to Guid would
    /// throw.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid UnLocationID {
      get { return (System.Guid)GetColumnValue(UnLocationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    /// <summary>
    /// CountryID is the column the Country relation setter writes, so assigning Country and
    /// assigning CountryID change the same stored value.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.GetColumn("CountryID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CountryID {
      get { return (System.Guid)GetColumnValue(CountryIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirTransportZoneIDColumn { get { return TypedTable.GetColumn("AirTransportZoneID"); } }
    /// <summary>
    /// AirTransportZoneID is one of three value-type columns read with true and cast to a nullable
    /// type. A null result therefore comes back as null instead of failing the unboxing, and the
    /// setter can pass null through.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? AirTransportZoneID {
      get { return (System.Guid?)GetColumnValue(AirTransportZoneIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(AirTransportZoneIDColumn, value); }
    }

    /// <summary>
    /// Code and Name are required strings. Both are read with false, and both are declared
    /// non-nullable in their EntityColumn descriptors.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.GetColumn("Code"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Code {
      get { return (System.String)GetColumnValue(CodeColumn, typeof(System.String), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.GetColumn("Name"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Name {
      get { return (System.String)GetColumnValue(NameColumn, typeof(System.String), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    /// <summary>
    /// The port and terminal flags here and below are independent booleans, each in its own column
    /// and read non-nullable. Nothing in this class keeps them consistent with one another, so
    /// several can be true at once on one location.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsOceanPortColumn { get { return TypedTable.GetColumn("IsOceanPort"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsOceanPort {
      get { return (System.Boolean)GetColumnValue(IsOceanPortColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsOceanPortColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRailTerminalColumn { get { return TypedTable.GetColumn("IsRailTerminal"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsRailTerminal {
      get { return (System.Boolean)GetColumnValue(IsRailTerminalColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsRailTerminalColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRoadTerminalColumn { get { return TypedTable.GetColumn("IsRoadTerminal"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsRoadTerminal {
      get { return (System.Boolean)GetColumnValue(IsRoadTerminalColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsRoadTerminalColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAirPortColumn { get { return TypedTable.GetColumn("IsAirPort"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsAirPort {
      get { return (System.Boolean)GetColumnValue(IsAirPortColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsAirPortColumn, value); }
    }

    /// <summary>
    /// IataPortCode, ChiefCode, the two coordinate columns and RoRoPort are the optional strings.
    /// Each is read with true and matched by a true first flag on its EntityColumn descriptor.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IataPortCodeColumn { get { return TypedTable.GetColumn("IataPortCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String IataPortCode {
      get { return (System.String)GetColumnValue(IataPortCodeColumn, typeof(System.String), true); }
      set { SetColumnValue(IataPortCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ChiefCodeColumn { get { return TypedTable.GetColumn("ChiefCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String ChiefCode {
      get { return (System.String)GetColumnValue(ChiefCodeColumn, typeof(System.String), true); }
      set { SetColumnValue(ChiefCodeColumn, value); }
    }

    /// <summary>
    /// Latitude and longitude are held as strings, not numbers, so no parsing or range check
    /// happens here. Callers that need numeric coordinates convert them themselves.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CoordLatitudeColumn { get { return TypedTable.GetColumn("CoordLatitude"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CoordLatitude {
      get { return (System.String)GetColumnValue(CoordLatitudeColumn, typeof(System.String), true); }
      set { SetColumnValue(CoordLatitudeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CoordLongitudeColumn { get { return TypedTable.GetColumn("CoordLongitude"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CoordLongitude {
      get { return (System.String)GetColumnValue(CoordLongitudeColumn, typeof(System.String), true); }
      set { SetColumnValue(CoordLongitudeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsInterAirportDestinationColumn { get { return TypedTable.GetColumn("IsInterAirportDestination"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsInterAirportDestination {
      get { return (System.Boolean)GetColumnValue(IsInterAirportDestinationColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsInterAirportDestinationColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPseudoPortColumn { get { return TypedTable.GetColumn("IsPseudoPort"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsPseudoPort {
      get { return (System.Boolean)GetColumnValue(IsPseudoPortColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsPseudoPortColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsAirTranshipmentPortColumn { get { return TypedTable.GetColumn("IsAirTranshipmentPort"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsAirTranshipmentPort {
      get { return (System.Boolean)GetColumnValue(IsAirTranshipmentPortColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsAirTranshipmentPortColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsMaritimeTranshipmentPortColumn { get { return TypedTable.GetColumn("IsMaritimeTranshipmentPort"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsMaritimeTranshipmentPort {
      get { return (System.Boolean)GetColumnValue(IsMaritimeTranshipmentPortColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsMaritimeTranshipmentPortColumn, value); }
    }

    /// <summary>
    /// IsActive is a plain stored flag. Nothing in this class filters inactive rows out of queries
    /// or relations.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    /// <summary>
    /// CreatedOn is required and read non-nullable. Unlike Site, this class has no creation helper
    /// that fills it in.
    /// </summary>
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
    /// CreatedBy is a Guid here, while TeamDataRow and Site keep CreatedBy as a string. Code that
    /// copies audit fields between these types cannot assign one to the other directly.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      get { return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    /// <summary>
    /// ModifiedOn and ModifiedBy are both read with true and cast to nullable types, so a row with
    /// no modification recorded can return null for both. TeamDataRow instead reads its ModifiedOn
    /// and ModifiedBy as required values.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn {
      get { return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? ModifiedBy {
      get { return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    /// <summary>
    /// RowVersion is read and written like any other int column. Nothing in this class increments
    /// it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// RoRoPort is a nullable string column, unlike the boolean port flags above it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoRoPortColumn { get { return TypedTable.GetColumn("RoRoPort"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String RoRoPort {
      get { return (System.String)GetColumnValue(RoRoPortColumn, typeof(System.String), true); }
      set { SetColumnValue(RoRoPortColumn, value); }
    }

    /// <summary>
    /// The getter finds the parent Country through the Country_UnLocation relation. The setter
    /// copies the parent's CountryID through the value indexer into the CountryID column, or null
    /// when the argument is null or its IsNullEntity is true. It keeps no reference to the Country
    /// object itself.
    /// </summary>
    [RelationProperty("Country_UnLocation", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get { return GetParent<Country>(EntityRelations.Country_UnLocation); }
      set { SetColumnValue(CountryIDColumn, value == null || value.IsNullEntity ? null : value["CountryID"]); }
    }

    /// <summary>
    /// Agents, Badges and Sheds are read-only child lists fetched with GetManagedChildren over the
    /// named relations. None has a setter, so children are not added or removed through these
    /// properties.
    /// </summary>
    [RelationProperty("UnLocation_Agent", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Agent> Agents {
      get { return GetManagedChildren<Agent>(EntityRelations.UnLocation_Agent); }
    }

    [RelationProperty("UnLocation_Badge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Badge> Badges {
      get { return GetManagedChildren<Badge>(EntityRelations.UnLocation_Badge); }
    }

    [RelationProperty("UnLocation_Shed", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Shed> Sheds {
      get { return GetManagedChildren<Shed>(EntityRelations.UnLocation_Shed); }
    }

    /// <summary>
    /// Static descriptors for each UnLocation column, in the same order as the properties above.
    /// Checked against those properties, the first flag is true exactly where the getter passes
    /// true, and the second flag is true only for UnLocationID. The third flag is false throughout,
    /// and every column is ReadWrite.
    /// </summary>
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(UnLocation), "UnLocationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(UnLocation), "CountryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AirTransportZoneIDEntityColumn = new EntityColumn(typeof(UnLocation), "AirTransportZoneID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(UnLocation), "Code", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(UnLocation), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsOceanPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsOceanPort", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsRailTerminalEntityColumn = new EntityColumn(typeof(UnLocation), "IsRailTerminal", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsRoadTerminalEntityColumn = new EntityColumn(typeof(UnLocation), "IsRoadTerminal", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsAirPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsAirPort", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IataPortCodeEntityColumn = new EntityColumn(typeof(UnLocation), "IataPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ChiefCodeEntityColumn = new EntityColumn(typeof(UnLocation), "ChiefCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CoordLatitudeEntityColumn = new EntityColumn(typeof(UnLocation), "CoordLatitude", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CoordLongitudeEntityColumn = new EntityColumn(typeof(UnLocation), "CoordLongitude", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsInterAirportDestinationEntityColumn = new EntityColumn(typeof(UnLocation), "IsInterAirportDestination", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsPseudoPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsPseudoPort", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsAirTranshipmentPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsAirTranshipmentPort", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsMaritimeTranshipmentPortEntityColumn = new EntityColumn(typeof(UnLocation), "IsMaritimeTranshipmentPort", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(UnLocation), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(UnLocation), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// CreatedByEntityColumn declares System.Guid, matching the Guid property above rather than the
    /// string CreatedBy used by the Team descriptors.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(UnLocation), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(UnLocation), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(UnLocation), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(UnLocation), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoRoPortEntityColumn = new EntityColumn(typeof(UnLocation), "RoRoPort", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="UnLocation"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class UnLocationDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Adds no columns itself. Each typed column property below looks its column up by name on the
    /// base table.
    /// </summary>
    public UnLocationDataTable() { }

    /// <summary>
    /// Deserialization constructor that hands SerializationInfo and StreamingContext to the base
    /// class, as a Serializable DataTable subclass needs in order to be rebuilt from a serialized
    /// stream.
    /// </summary>
    protected UnLocationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls NewRowFromBuilder whenever it creates a row, for example from NewRow or
    /// while loading data. As a result every row in this table is a UnLocation, which is what lets
    /// the cast in UnLocationDataRow.TypedTable and any cast of a row to UnLocation succeed.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new UnLocation(pRowBuilder); }

    /// <summary>
    /// Tells DataTable which row class it holds. It has to agree with the type NewRowFromBuilder
    /// returns.
    /// </summary>
    protected override Type GetRowType() { return typeof(UnLocation); }

    /// <summary>
    /// Fixed data source key for this table. Every UnLocationDataTable reports the same key,
    /// default.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Typed column accessors for callers. Each passes true as the second argument to GetColumn,
    /// which the row properties above do not.
    /// </summary>
    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID", true); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID", true); } }

    public DataColumn AirTransportZoneIDColumn { get { return GetColumn("AirTransportZoneID", true); } }

    public DataColumn CodeColumn { get { return GetColumn("Code", true); } }

    public DataColumn NameColumn { get { return GetColumn("Name", true); } }

    public DataColumn IsOceanPortColumn { get { return GetColumn("IsOceanPort", true); } }

    public DataColumn IsRailTerminalColumn { get { return GetColumn("IsRailTerminal", true); } }

    public DataColumn IsRoadTerminalColumn { get { return GetColumn("IsRoadTerminal", true); } }

    public DataColumn IsAirPortColumn { get { return GetColumn("IsAirPort", true); } }

    public DataColumn IataPortCodeColumn { get { return GetColumn("IataPortCode", true); } }

    public DataColumn ChiefCodeColumn { get { return GetColumn("ChiefCode", true); } }

    public DataColumn CoordLatitudeColumn { get { return GetColumn("CoordLatitude", true); } }

    public DataColumn CoordLongitudeColumn { get { return GetColumn("CoordLongitude", true); } }

    public DataColumn IsInterAirportDestinationColumn { get { return GetColumn("IsInterAirportDestination", true); } }

    public DataColumn IsPseudoPortColumn { get { return GetColumn("IsPseudoPort", true); } }

    public DataColumn IsAirTranshipmentPortColumn { get { return GetColumn("IsAirTranshipmentPort", true); } }

    public DataColumn IsMaritimeTranshipmentPortColumn { get { return GetColumn("IsMaritimeTranshipmentPort", true); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }

    public DataColumn RoRoPortColumn { get { return GetColumn("RoRoPort", true); } }
  }

  /// <summary>A UnLocation of the security object model.</summary>
  [Serializable]
  public sealed class UnLocation : UnLocationDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the builder constructor with null. Because
    /// it is private, it cannot be called from outside this class.
    /// </summary>
    private UnLocation() : this(null) { }

    /// <summary>
    /// Public builder constructor that NewRowFromBuilder calls. It adds nothing to the base row.
    /// </summary>
    public UnLocation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
