// Written for the build: the first commit holds no generated AgentDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract base for agent rows; the sealed Agent class at the end of this file is the concrete
  /// row that AgentDataTable creates. Each scalar property pairs a Column getter, resolved by name
  /// through TypedTable, with a value property that reads through GetColumnValue and writes through
  /// SetColumnValue. The static EntityColumn fields at the end describe the same columns to the
  /// persistence layer.
  /// </summary>
  [Serializable]
  public abstract class AgentDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Rows are built only from a DataRowBuilder, which the owning table passes in when it creates
    /// a row. The constructor is protected, so only derived row types such as Agent can call it.
    /// </summary>
    protected AgentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the base Table to AgentDataTable on every access. A row held by a table of any other
    /// type throws InvalidCastException here, and every Column property below depends on this cast
    /// succeeding.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AgentDataTable TypedTable { get { return (AgentDataTable)this.Table; } }

    /// <summary>
    /// Declared static new, so it hides the base class's static method of the same name. Callers
    /// that hold only the row type can get AgentDataTable without an instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(AgentDataTable); }

    /// <summary>
    /// Looks the column up by its database name on every call rather than caching it. The row side
    /// uses the one-argument GetColumn, while AgentDataTable's own column properties pass a second
    /// argument of true.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentIDColumn { get { return TypedTable.GetColumn("AgentID"); } }
    /// <summary>
    /// AgentID is non-nullable: the getter passes false as the third argument and unboxes straight
    /// to Guid. If GetColumnValue returned null, that cast would throw NullReferenceException.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AgentID {
      // The third argument to GetColumnValue is true on every nullable property in this class and
      // false on every required one. In each case it matches the nullable flag of the column's
      // EntityColumn field at the end of the class.
      get { return (System.Guid)GetColumnValue(AgentIDColumn, typeof(System.Guid), false); }
      // Every setter in this class writes through SetColumnValue, using the DataColumn from the
      // matching Column property, never through the DataRow indexer.
      set { SetColumnValue(AgentIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.GetColumn("CountryID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CountryID {
      // The getter casts to Guid?, so a null coming back from GetColumnValue reads as null instead
      // of throwing. Assigning null through the setter passes null on to SetColumnValue.
      get { return (System.Guid?)GetColumnValue(CountryIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.GetColumn("UnLocationID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid UnLocationID {
      // This is the same column that the UnLocation relation property below reads through its
      // relation and writes by key, so setting either property changes what the other sees.
      get { return (System.Guid)GetColumnValue(UnLocationIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CommunityServiceProviderIDColumn { get { return TypedTable.GetColumn("CommunityServiceProviderID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CommunityServiceProviderID {
      // Plain Guid column. Unlike CountryID and UnLocationID, no relation property in this class
      // navigates from it.
      get { return (System.Guid)GetColumnValue(CommunityServiceProviderIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(CommunityServiceProviderIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.GetColumn("Code"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Code {
      // Code is the only string column read with the nullable flag false, and its EntityColumn is
      // likewise marked non-nullable. Every other string column passes true.
      get { return (System.String)GetColumnValue(CodeColumn, typeof(System.String), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentNameColumn { get { return TypedTable.GetColumn("AgentName"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String AgentName {
      // From AgentName through Website, each string column passes true, matching the true nullable
      // flag on its EntityColumn.
      get { return (System.String)GetColumnValue(AgentNameColumn, typeof(System.String), true); }
      set { SetColumnValue(AgentNameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EmailColumn { get { return TypedTable.GetColumn("Email"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Email {
      get { return (System.String)GetColumnValue(EmailColumn, typeof(System.String), true); }
      set { SetColumnValue(EmailColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultStatus2Column { get { return TypedTable.GetColumn("DefaultStatus2"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean? DefaultStatus2 {
      // DefaultStatus2 is a Boolean?, so it has three states: true, false, or null when
      // GetColumnValue returns null. IsActive below is a plain bool.
      get { return (System.Boolean?)GetColumnValue(DefaultStatus2Column, typeof(System.Boolean), true); }
      set { SetColumnValue(DefaultStatus2Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.GetColumn("Street1"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street1 {
      // Street1, Street2 and Street3 are three independent nullable columns; nothing in this class
      // combines them.
      get { return (System.String)GetColumnValue(Street1Column, typeof(System.String), true); }
      set { SetColumnValue(Street1Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street2Column { get { return TypedTable.GetColumn("Street2"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street2 {
      get { return (System.String)GetColumnValue(Street2Column, typeof(System.String), true); }
      set { SetColumnValue(Street2Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street3Column { get { return TypedTable.GetColumn("Street3"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street3 {
      get { return (System.String)GetColumnValue(Street3Column, typeof(System.String), true); }
      set { SetColumnValue(Street3Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.GetColumn("City"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String City {
      get { return (System.String)GetColumnValue(CityColumn, typeof(System.String), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StateColumn { get { return TypedTable.GetColumn("State"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String State {
      get { return (System.String)GetColumnValue(StateColumn, typeof(System.String), true); }
      set { SetColumnValue(StateColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.GetColumn("PostCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String PostCode {
      get { return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneColumn { get { return TypedTable.GetColumn("Telephone"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Telephone {
      get { return (System.String)GetColumnValue(TelephoneColumn, typeof(System.String), true); }
      set { SetColumnValue(TelephoneColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxColumn { get { return TypedTable.GetColumn("Fax"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Fax {
      get { return (System.String)GetColumnValue(FaxColumn, typeof(System.String), true); }
      set { SetColumnValue(FaxColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WebsiteColumn { get { return TypedTable.GetColumn("Website"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Website {
      get { return (System.String)GetColumnValue(WebsiteColumn, typeof(System.String), true); }
      set { SetColumnValue(WebsiteColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      // IsActive is required: the getter unboxes to a plain Boolean, so a null from GetColumnValue
      // would throw instead of reading as false.
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      // CreatedOn is the only timestamp with no null form; ModifiedOn further down is DateTime?.
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CreatedBy {
      // CreatedBy and ModifiedBy are Guid? columns, so both hold keys rather than names, and both
      // may be null.
      get { return (System.Guid?)GetColumnValue(CreatedByColumn, typeof(System.Guid), true); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? ModifiedBy {
      get { return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn {
      // ModifiedOn is nullable while CreatedOn is not, so a row can carry a creation time with no
      // modification time.
      get { return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // RowVersion is a required Int32, read with the nullable flag false and mapped ReadWrite
      // like every other column here.
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The attribute names the relation Country_Agent as a parent query. The getter resolves the
    /// parent through EntityRelations.Country_Agent, and the setter does not keep the Country
    /// object; it only copies the Country's key into CountryIDColumn.
    /// </summary>
    [RelationProperty("Country_Agent", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get { return GetParent<Country>(EntityRelations.Country_Agent); }
      // Example: assigning a Country whose CountryID column holds G writes G into this row's
      // CountryID. Assigning null, or a Country with IsNullEntity true, writes null and clears the
      // link. The key is read through the indexer by the name "CountryID", so the parent must have
      // a column with that name.
      set { SetColumnValue(CountryIDColumn, value == null || value.IsNullEntity ? null : value["CountryID"]); }
    }

    [RelationProperty("UnLocation_Agent", QueryDirection.ParentQuery)]
    public virtual UnLocation UnLocation {
      get { return GetParent<UnLocation>(EntityRelations.UnLocation_Agent); }
      // Follows the Country pattern. The setter copies value["UnLocationID"], or null, into
      // UnLocationIDColumn, and the getter resolves through EntityRelations.UnLocation_Agent, so
      // UnLocation and UnLocationID reflect the same column.
      set { SetColumnValue(UnLocationIDColumn, value == null || value.IsNullEntity ? null : value["UnLocationID"]); }
    }

    /// <summary>
    /// Each descriptor ties Agent to a column name and CLR type. The fourth argument is true
    /// exactly where the row property above is nullable, the fifth is true only here for AgentID,
    /// the sixth is false on all of them, and every one is ReadWrite. As static readonly fields
    /// they are built once, when the type is initialised.
    /// </summary>
    public static readonly EntityColumn AgentIDEntityColumn = new EntityColumn(typeof(Agent), "AgentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Agent), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Agent), "UnLocationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CommunityServiceProviderIDEntityColumn = new EntityColumn(typeof(Agent), "CommunityServiceProviderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Agent), "Code", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AgentNameEntityColumn = new EntityColumn(typeof(Agent), "AgentName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Agent), "Email", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DefaultStatus2EntityColumn = new EntityColumn(typeof(Agent), "DefaultStatus2", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Agent), "Street1", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(Agent), "Street2", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(Agent), "Street3", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Agent), "City", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Agent), "State", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(Agent), "PostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Agent), "Telephone", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Agent), "Fax", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn WebsiteEntityColumn = new EntityColumn(typeof(Agent), "Website", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Agent), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Agent), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Agent), "CreatedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Agent), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Agent), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The 23 fields cover the same columns, in the same order, as the 23 Column properties of
    /// AgentDataRow and of AgentDataTable. A column added to or renamed in one list has to change
    /// in the other two and in the matching value property, or lookups by name will disagree.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Agent), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="Agent"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AgentDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Parameterless constructor used to create an empty table; it adds no columns itself.
    /// </summary>
    public AgentDataTable() { }

    /// <summary>
    /// Deserialization constructor, following the ISerializable pattern that DataTable uses. The
    /// [Serializable] table is rebuilt from a SerializationInfo through it.
    /// </summary>
    protected AgentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls NewRowFromBuilder whenever this table creates a row, so every row of an
    /// AgentDataTable is an Agent. That is what lets the TypedTable cast on AgentDataRow succeed
    /// for rows this table creates.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Agent(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder constructs; DataTable uses it when it
    /// allocates typed row arrays.
    /// </summary>
    protected override Type GetRowType() { return typeof(Agent); }

    /// <summary>
    /// The data source key is the fixed string "default" for every instance of this table.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Table-side lookups call GetColumn with a second argument of true, unlike the row-side
    /// properties, which call the one-argument overload. Each access repeats the lookup by name.
    /// </summary>
    public DataColumn AgentIDColumn { get { return GetColumn("AgentID", true); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID", true); } }

    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID", true); } }

    public DataColumn CommunityServiceProviderIDColumn { get { return GetColumn("CommunityServiceProviderID", true); } }

    public DataColumn CodeColumn { get { return GetColumn("Code", true); } }

    public DataColumn AgentNameColumn { get { return GetColumn("AgentName", true); } }

    public DataColumn EmailColumn { get { return GetColumn("Email", true); } }

    public DataColumn DefaultStatus2Column { get { return GetColumn("DefaultStatus2", true); } }

    public DataColumn Street1Column { get { return GetColumn("Street1", true); } }

    public DataColumn Street2Column { get { return GetColumn("Street2", true); } }

    public DataColumn Street3Column { get { return GetColumn("Street3", true); } }

    public DataColumn CityColumn { get { return GetColumn("City", true); } }

    public DataColumn StateColumn { get { return GetColumn("State", true); } }

    public DataColumn PostCodeColumn { get { return GetColumn("PostCode", true); } }

    public DataColumn TelephoneColumn { get { return GetColumn("Telephone", true); } }

    public DataColumn FaxColumn { get { return GetColumn("Fax", true); } }

    public DataColumn WebsiteColumn { get { return GetColumn("Website", true); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }
  }

  /// <summary>A Agent of the security object model.</summary>
  [Serializable]
  public sealed class Agent : AgentDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the builder constructor with a null
    /// builder. Because it is private, only code inside Agent or reflection can reach it.
    /// </summary>
    private Agent() : this(null) { }

    /// <summary>
    /// Public builder constructor that AgentDataTable.NewRowFromBuilder calls. It adds nothing to
    /// AgentDataRow's constructor.
    /// </summary>
    public Agent(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
