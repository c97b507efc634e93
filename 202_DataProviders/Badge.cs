// Written for 202: the generated pieces of the Badge entity that the first commit lacks (Badge, BadgeDataTable, BadgeDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's BadgeDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Badge entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Badge : BadgeDataRow {
    /// <summary>
    /// Private; it forwards null to the public constructor, so outside code has to pass a row
    /// builder.
    /// </summary>
    private Badge() : this(null) { }

    /// <summary>
    /// Called from BadgeDataTable.NewRowFromBuilder, which makes each row of the table a Badge.
    /// </summary>
    public Badge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="Badge"/> entities (System.Badge).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class BadgeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public BadgeDataTable() { }

    /// <summary>
    /// Serialization constructor for the [Serializable] table. It forwards the stored state
    /// unchanged to the base.
    /// </summary>
    protected BadgeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this for each new row. It must build the same type that GetRowType reports
    /// and that BadgeDataRow.TypedTable expects.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Badge(pRowBuilder); }

    protected override Type GetRowType() { return typeof(Badge); }

    /// <summary>
    /// Each column property looks its column up by name on every call. The string must match the
    /// schema and the matching EntityColumn name.
    /// </summary>
    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID"); } }

    public DataColumn BadgeModeIDColumn { get { return GetColumn("BadgeModeID"); } }

    public DataColumn BadgeTypeIDColumn { get { return GetColumn("BadgeTypeID"); } }

    public DataColumn OrganisationIDColumn { get { return GetColumn("OrganisationID"); } }

    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID"); } }

    /// <summary>
    /// DefaultBadgeID holds a Guid that may be absent. The row exposes it only as a value, with no
    /// navigation property in this class.
    /// </summary>
    public DataColumn DefaultBadgeIDColumn { get { return GetColumn("DefaultBadgeID"); } }

    public DataColumn RoleColumn { get { return GetColumn("Role"); } }

    public DataColumn DefaultPrintClientNameColumn { get { return GetColumn("DefaultPrintClientName"); } }

    /// <summary>
    /// CreatedOn, CreatedBy, ModifiedOn and ModifiedBy are ordinary read-write columns. Nothing in
    /// the shown code fills them in.
    /// </summary>
    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps the table to the source table Badge under the owner System, an owner different from
    /// Amendment's and Authorisation's.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "Badge";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Badge"/> entity.</summary>
  [Serializable]
  public abstract class BadgeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected BadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable. The cast throws InvalidCastException if the row sits in a table
    /// that is not a BadgeDataTable. Every per-row column property goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new BadgeDataTable TypedTable { get { return (BadgeDataTable)Table; } }

    /// <summary>
    /// Static and hidden with new, so the result depends on the type named in the call, not on a
    /// row's runtime type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(BadgeDataTable); }

    /// <summary>
    /// The fifth argument is true only on BadgeID among this entity's columns. The fourth, false,
    /// matches the non-nullable Guid.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.BadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      // There is no setter. Unboxing to Guid throws if GetColumnValue returns null.
      get { return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// One of two Guid columns on Badge flagged nullable (fourth argument true); DefaultBadgeID is
    /// the other.
    /// </summary>
    public static readonly EntityColumn BadgeModeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeModeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeModeIDColumn { get { return TypedTable.BadgeModeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? BadgeModeID {
      // The (Guid?) cast accepts null or a boxed Guid, so an empty mode reads as no value rather
      // than Guid.Empty.
      get { return (Guid?)GetColumnValue(BadgeModeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(BadgeModeIDColumn, value); }
    }

    /// <summary>
    /// BadgeTypeID, OrganisationID and UnLocationID are non-nullable Guids, unlike BadgeModeID.
    /// </summary>
    public static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(typeof(Badge), "BadgeTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeTypeIDColumn { get { return TypedTable.BadgeTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeTypeID {
      // Unboxing to Guid throws if the read returns null, so this property relies on the field
      // always holding a value.
      get { return (Guid)GetColumnValue(BadgeTypeIDColumn, typeof(Guid), false); }
      set { SetColumnValue(BadgeTypeIDColumn, value); }
    }

    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(Badge), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.OrganisationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID {
      get { return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false); }
      set { SetColumnValue(OrganisationIDColumn, value); }
    }

    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Badge), "UnLocationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.UnLocationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid UnLocationID {
      get { return (Guid)GetColumnValue(UnLocationIDColumn, typeof(Guid), false); }
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    /// <summary>
    /// Flagged nullable, like BadgeModeID, and read through a Guid? property.
    /// </summary>
    public static readonly EntityColumn DefaultBadgeIDEntityColumn = new EntityColumn(typeof(Badge), "DefaultBadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultBadgeIDColumn { get { return TypedTable.DefaultBadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DefaultBadgeID {
      // Reading with true returns a Guid? value. Setting null passes a null Guid? to
      // SetColumnValue.
      get { return (Guid?)GetColumnValue(DefaultBadgeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DefaultBadgeIDColumn, value); }
    }

    /// <summary>
    /// Role is a string flagged non-nullable. It is kept as free text, with no reference column
    /// behind it in this class.
    /// </summary>
    public static readonly EntityColumn RoleEntityColumn = new EntityColumn(typeof(Badge), "Role", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleColumn { get { return TypedTable.RoleColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Role {
      // Passes false for the nullable flag. For a string the cast still succeeds on null.
      get { return (string)GetColumnValue(RoleColumn, typeof(string), false); }
      set { SetColumnValue(RoleColumn, value); }
    }

    /// <summary>
    /// A string flagged non-nullable, like Role.
    /// </summary>
    public static readonly EntityColumn DefaultPrintClientNameEntityColumn = new EntityColumn(typeof(Badge), "DefaultPrintClientName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultPrintClientNameColumn { get { return TypedTable.DefaultPrintClientNameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DefaultPrintClientName {
      get { return (string)GetColumnValue(DefaultPrintClientNameColumn, typeof(string), false); }
      set { SetColumnValue(DefaultPrintClientNameColumn, value); }
    }

    /// <summary>
    /// A non-nullable DateTime. The property below unboxes it and throws if the read returns null.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Badge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    /// <summary>
    /// The creator is stored as a string flagged non-nullable, not as a Guid key.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Badge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CreatedBy {
      get { return (string)GetColumnValue(CreatedByColumn, typeof(string), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    /// <summary>
    /// A non-nullable DateTime, read and written like CreatedOn.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Badge), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get { return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    /// <summary>
    /// A string flagged non-nullable, like CreatedBy.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Badge), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ModifiedBy {
      get { return (string)GetColumnValue(ModifiedByColumn, typeof(string), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    /// <summary>
    /// Uses the C# alias int, which is the same type as the Int32 used by the other entities'
    /// RowVersion columns.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Badge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // Unboxing to int throws if the read returns null. The setter lets callers overwrite the
      // version through the property.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
