// Written for 202: the generated pieces of the SadHeaderFecFailure entity that the first commit lacks (SadHeaderFecFailure, SadHeaderFecFailureDataTable, SadHeaderFecFailureDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadHeaderFecFailureDataRow that this part uses; relation properties: those the callers use (FecFailure, SadHeader).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadHeaderFecFailure entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadHeaderFecFailure : SadHeaderFecFailureDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the public one with a null builder. Nothing
    /// outside this class can call it.
    /// </summary>
    private SadHeaderFecFailure() : this(null) { }

    /// <summary>
    /// Used by SadHeaderFecFailureDataTable.NewRowFromBuilder for each new row. It passes the
    /// builder through to the base.
    /// </summary>
    public SadHeaderFecFailure(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadHeaderFecFailure"/> entities (Declaration.SadHeaderFecFailure).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadHeaderFecFailureDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Declares no columns itself. The accessors below fetch each column by its name.
    /// </summary>
    public SadHeaderFecFailureDataTable() { }

    /// <summary>
    /// Serialization constructor with the standard ISerializable parameters. It defers to the base
    /// table.
    /// </summary>
    protected SadHeaderFecFailureDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table builds is a SadHeaderFecFailure. This factory and GetRowType must name
    /// the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadHeaderFecFailure(pRowBuilder); }

    /// <summary>
    /// Must agree with the type NewRowFromBuilder creates, or the table would report one row type
    /// and build another.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadHeaderFecFailure); }

    /// <summary>
    /// The lookup is by string, so "SadHeaderFecFailureID" and the other names here must equal the
    /// names in the matching EntityColumn fields of the row class.
    /// </summary>
    public DataColumn SadHeaderFecFailureIDColumn { get { return GetColumn("SadHeaderFecFailureID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn FecFailureIDColumn { get { return GetColumn("FecFailureID"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    /// <summary>
    /// Binds this table to the "SadHeaderFecFailure" table under owner "Declaration". Both strings
    /// must match the database.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadHeaderFecFailure";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadHeaderFecFailure"/> entity.</summary>
  [Serializable]
  public abstract class SadHeaderFecFailureDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Reached only through a concrete subclass such as SadHeaderFecFailure, because this class is
    /// abstract.
    /// </summary>
    protected SadHeaderFecFailureDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// A typed view of Table that hides the base member. An explicit cast like this throws
    /// InvalidCastException when the table is of another type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadHeaderFecFailureDataTable TypedTable { get { return (SadHeaderFecFailureDataTable)Table; } }

    /// <summary>
    /// Static and hiding the base method, so it reports SadHeaderFecFailureDataTable for this row
    /// type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadHeaderFecFailureDataTable); }

    /// <summary>
    /// Key column of type Guid. Its flags read false, true, while SadHeaderID and FecFailureID
    /// below read true, false.
    /// </summary>
    public static readonly EntityColumn SadHeaderFecFailureIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "SadHeaderFecFailureID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderFecFailureIDColumn { get { return TypedTable.SadHeaderFecFailureIDColumn; } }

    /// <summary>
    /// Read-only: the property has no setter, and its read passes false for the nullable argument.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderFecFailureID {
      get { return (Guid)GetColumnValue(SadHeaderFecFailureIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SadHeaderID {
      // The Guid? cast with the nullable argument set to true means a null from GetColumnValue
      // yields a null Guid? instead of throwing.
      get { return (Guid?)GetColumnValue(SadHeaderIDColumn, typeof(Guid), true); }
      // Setting the raw key here raises no "SadHeader" change event from this setter, unlike
      // assigning through the SadHeader property.
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn FecFailureIDEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "FecFailureID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FecFailureIDColumn { get { return TypedTable.FecFailureIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? FecFailureID {
      // Same nullable read as SadHeaderID, so an absent FecFailure link can come back as null.
      get { return (Guid?)GetColumnValue(FecFailureIDColumn, typeof(Guid), true); }
      set { SetColumnValue(FecFailureIDColumn, value); }
    }

    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(SadHeaderFecFailure), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      // The value is cast straight to bool, so the column needs a non-null value.
      get { return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    /// <summary>
    /// This attribute's relation name has to match EntityRelations.FecFailure_SadHeaderFecFailure,
    /// which the getter passes to GetParent.
    /// </summary>
    [RelationProperty("FecFailure_SadHeaderFecFailure", QueryDirection.ParentQuery)]
    public virtual FecFailure FecFailure {
      // Resolves the parent FecFailure through the relation with the persistence manager's default
      // query strategy.
      get { return GetParent<FecFailure>(EntityRelations.FecFailure_SadHeaderFecFailure, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears FecFailureID. Any other FecFailure has its FecFailureIDColumn value copied
        // into this row's FecFailureID.
        if (value == null) { SetNull(FecFailureIDColumn); } else { SetColumnValue(FecFailureIDColumn, value, value.FecFailureIDColumn); }
        // Fires for both branches, only after FecFailureID already holds the new value.
        OnPropertyChanged(new PropertyChangedEventArgs("FecFailure"));
      }
    }

    [RelationProperty("SadHeader_SadHeaderFecFailure", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderFecFailure, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Null clears SadHeaderID. Otherwise the parent SadHeader's key becomes this row's
        // SadHeaderID.
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        // Raised on both paths, once the foreign key has changed.
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }
  }
}
