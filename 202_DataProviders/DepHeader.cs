// Written for 202: the generated pieces of the DepHeader entity that the first commit lacks (DepHeader, DepHeaderDataTable, DepHeaderDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's DepHeaderDataRow that this part uses; relation properties: those the callers use (Declaration).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The DepHeader entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class DepHeader : DepHeaderDataRow {
    /// <summary>
    /// Private, so only code inside this class can call it; it chains to the builder constructor
    /// with null.
    /// </summary>
    private DepHeader() : this(null) { }

    /// <summary>
    /// The constructor DepHeaderDataTable.NewRowFromBuilder calls with the builder the DataTable
    /// supplies.
    /// </summary>
    public DepHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="DepHeader"/> entities (Dep.DepHeader).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DepHeaderDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Declares no columns itself; each property below looks its column up by name on every read.
    /// </summary>
    public DepHeaderDataTable() { }

    /// <summary>
    /// The constructor DataTable deserialization needs for this serializable subclass; without it a
    /// serialized DepHeader table cannot be rebuilt.
    /// </summary>
    protected DepHeaderDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable.NewRow goes through this override, so every row this table creates is a DepHeader,
    /// which is what the row's TypedTable cast relies on.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new DepHeader(pRowBuilder); }

    /// <summary>
    /// Has to name the same class NewRowFromBuilder builds.
    /// </summary>
    protected override Type GetRowType() { return typeof(DepHeader); }

    /// <summary>
    /// Each of the sixteen column names here has to match the name in its EntityColumn on
    /// DepHeaderDataRow exactly; a mismatch only shows up when that column is read.
    /// </summary>
    public DataColumn DepHeaderIDColumn { get { return GetColumn("DepHeaderID"); } }

    public DataColumn DeclarationIDColumn { get { return GetColumn("DeclarationID"); } }

    public DataColumn DepStateIDColumn { get { return GetColumn("DepStateID"); } }

    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID"); } }

    public DataColumn CustomsStatusCodeIDColumn { get { return GetColumn("CustomsStatusCodeID"); } }

    public DataColumn ArrivalDateTimeColumn { get { return GetColumn("ArrivalDateTime"); } }

    public DataColumn DeclarationUcrColumn { get { return GetColumn("DeclarationUcr"); } }

    public DataColumn DeclarationUcrPartNumberColumn { get { return GetColumn("DeclarationUcrPartNumber"); } }

    public DataColumn CustomsStatusDateTimeColumn { get { return GetColumn("CustomsStatusDateTime"); } }

    public DataColumn MovementReferenceColumn { get { return GetColumn("MovementReference"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Uses owner Dep, unlike the other tables in this namespace that map to owner Declaration,
    /// even though the class still derives from DeclarationBusinessObjectBaseDataTable.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Dep";
      info.SourceTableName = "DepHeader";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="DepHeader"/> entity.</summary>
  [Serializable]
  public abstract class DepHeaderDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, so rows are built only as the sealed DepHeader subclass.
    /// </summary>
    protected DepHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts Table to DepHeaderDataTable; a row in any other table type throws InvalidCastException
    /// here and in every column property, since each one goes through TypedTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DepHeaderDataTable TypedTable { get { return (DepHeaderDataTable)Table; } }

    /// <summary>
    /// Static and hidden with new, so the type named at the call site decides which GetTableType
    /// runs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DepHeaderDataTable); }

    /// <summary>
    /// In each EntityColumn here the first flag matches the nullable flag the getter passes to
    /// GetColumnValue, and the second is set only on DepHeaderID, the one column with no setter.
    /// </summary>
    public static readonly EntityColumn DepHeaderIDEntityColumn = new EntityColumn(typeof(DepHeader), "DepHeaderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepHeaderIDColumn { get { return TypedTable.DepHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DepHeaderID {
      // Read-only through this class.
      get { return (Guid)GetColumnValue(DepHeaderIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(DepHeader), "DeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationIDColumn { get { return TypedTable.DeclarationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DeclarationID {
      // Nullable, so a header can exist with no declaration id. The Declaration relation property
      // below writes this same column.
      get { return (Guid?)GetColumnValue(DeclarationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DeclarationIDColumn, value); }
    }

    public static readonly EntityColumn DepStateIDEntityColumn = new EntityColumn(typeof(DepHeader), "DepStateID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepStateIDColumn { get { return TypedTable.DepStateIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DepStateID {
      // Non-nullable Guid with no relation property here; only the raw state id is exposed.
      get { return (Guid)GetColumnValue(DepStateIDColumn, typeof(Guid), false); }
      set { SetColumnValue(DepStateIDColumn, value); }
    }

    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(DepHeader), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn { get { return TypedTable.BadgeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      // Non-nullable, like DepStateID, and exposed only as a raw id.
      get { return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false); }
      set { SetColumnValue(BadgeIDColumn, value); }
    }

    public static readonly EntityColumn CustomsStatusCodeIDEntityColumn = new EntityColumn(typeof(DepHeader), "CustomsStatusCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsStatusCodeIDColumn { get { return TypedTable.CustomsStatusCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CustomsStatusCodeID {
      // Nullable, and stored apart from CustomsStatusDateTime; nothing in this class sets one when
      // the other changes.
      get { return (Guid?)GetColumnValue(CustomsStatusCodeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(CustomsStatusCodeIDColumn, value); }
    }

    public static readonly EntityColumn ArrivalDateTimeEntityColumn = new EntityColumn(typeof(DepHeader), "ArrivalDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ArrivalDateTimeColumn { get { return TypedTable.ArrivalDateTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ArrivalDateTime {
      // Nullable DateTime?: the getter passes true, so an empty column reads as no value rather
      // than throwing on unboxing.
      get { return (DateTime?)GetColumnValue(ArrivalDateTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(ArrivalDateTimeColumn, value); }
    }

    public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(DepHeader), "DeclarationUcr", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationUcrColumn { get { return TypedTable.DeclarationUcrColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DeclarationUcr {
      // Nullable string, kept separate from DeclarationUcrPartNumber; this class never combines
      // the two.
      get { return (string)GetColumnValue(DeclarationUcrColumn, typeof(string), true); }
      set { SetColumnValue(DeclarationUcrColumn, value); }
    }

    public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn = new EntityColumn(typeof(DepHeader), "DeclarationUcrPartNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationUcrPartNumberColumn { get { return TypedTable.DeclarationUcrPartNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string DeclarationUcrPartNumber {
      // Also a nullable string, so a part number can be stored with or without a UCR value.
      get { return (string)GetColumnValue(DeclarationUcrPartNumberColumn, typeof(string), true); }
      set { SetColumnValue(DeclarationUcrPartNumberColumn, value); }
    }

    public static readonly EntityColumn CustomsStatusDateTimeEntityColumn = new EntityColumn(typeof(DepHeader), "CustomsStatusDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsStatusDateTimeColumn { get { return TypedTable.CustomsStatusDateTimeColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? CustomsStatusDateTime {
      // Nullable timestamp for the customs status; it can hold a value while CustomsStatusCodeID
      // is empty, or the other way round.
      get { return (DateTime?)GetColumnValue(CustomsStatusDateTimeColumn, typeof(DateTime), true); }
      set { SetColumnValue(CustomsStatusDateTimeColumn, value); }
    }

    public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(DepHeader), "MovementReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MovementReferenceColumn { get { return TypedTable.MovementReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string MovementReference {
      // Nullable string, written straight through SetColumnValue.
      get { return (string)GetColumnValue(MovementReferenceColumn, typeof(string), true); }
      set { SetColumnValue(MovementReferenceColumn, value); }
    }

    /// <summary>
    /// Declared with Boolean, the same type as the bool used for IsDeleted on the other entities
    /// here.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(DepHeader), "IsDeleted", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsDeleted {
      // Non-nullable: the getter passes false and unboxes straight to Boolean. Setting it only
      // writes the column; nothing in this class acts on its value.
      get { return (Boolean)GetColumnValue(IsDeletedColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(DepHeader), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      // Non-nullable with a public setter; nothing in this class fills it when a row is created.
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(DepHeader), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      // Non-nullable Guid with a public setter; this class does not assign it.
      get { return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DepHeader), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      // Non-nullable here, while DeclarationType's ModifiedOn is a DateTime?, so code moving
      // values between the two has to handle the empty case. Nothing in this class updates it when
      // other columns change.
      get { return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(DepHeader), "ModifiedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ModifiedBy {
      // Non-nullable Guid, set only through this setter.
      get { return (Guid)GetColumnValue(ModifiedByColumn, typeof(Guid), false); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DepHeader), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      // A plain Int32 column with a public setter; nothing in this class increments it when other
      // columns change.
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// Reads the parent through the relation named in the attribute, using the manager's default
    /// query strategy.
    /// </summary>
    [RelationProperty("Declaration_DepHeader", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get { return GetParent<Declaration>(EntityRelations.Declaration_DepHeader, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes DeclarationID rather than storing the object: null clears it with SetNull,
        // otherwise the parent's DeclarationIDColumn value is copied in.
        if (value == null) { SetNull(DeclarationIDColumn); } else { SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn); }
        // Raised on every assignment, including null and an unchanged parent; writing
        // DeclarationID directly does not raise it here.
        OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
      }
    }
  }
}
