// Written for 202: the generated pieces of the AccountingRejectionType entity that the first commit lacks (AccountingRejectionType, AccountingRejectionTypeDataTable, AccountingRejectionTypeDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AccountingRejectionTypeDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The AccountingRejectionType entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class AccountingRejectionType : AccountingRejectionTypeDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the builder constructor with a null
    /// builder, so it cannot be called from outside the class.
    /// </summary>
    private AccountingRejectionType() : this(null) { }

    /// <summary>
    /// AccountingRejectionTypeDataTable.NewRowFromBuilder calls this constructor for each row it
    /// creates and passes the DataTable's builder through to the base row.
    /// </summary>
    public AccountingRejectionType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="AccountingRejectionType"/> entities (Declaration.AccountingRejectionType).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AccountingRejectionTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AccountingRejectionTypeDataTable() { }

    /// <summary>
    /// Serialization constructor used when a serialized table is rebuilt; it hands the stored state
    /// to the base table unchanged.
    /// </summary>
    protected AccountingRejectionTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this each time it builds a row, so every row of this table is the sealed
    /// AccountingRejectionType above; GetRowType reports that same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AccountingRejectionType(pRowBuilder); }

    protected override Type GetRowType() { return typeof(AccountingRejectionType); }

    /// <summary>
    /// Each column accessor resolves its column by name on every call and keeps no cached field, so
    /// the string is the only link between the property and the column.
    /// </summary>
    public DataColumn AccountingRejectionTypeIDColumn { get { return GetColumn("AccountingRejectionTypeID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    /// <summary>
    /// Points the table at Declaration.AccountingRejectionType, the parent side of
    /// AccountingRejection's AccountingRejectionType relation; no column mappings are set here.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AccountingRejectionType";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AccountingRejectionType"/> entity.</summary>
  [Serializable]
  public abstract class AccountingRejectionTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected AccountingRejectionTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with the concrete type. The cast throws InvalidCastException if
    /// the row's table is not an AccountingRejectionTypeDataTable, and every Column property below
    /// goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AccountingRejectionTypeDataTable TypedTable { get { return (AccountingRejectionTypeDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AccountingRejectionTypeDataTable); }

    /// <summary>
    /// Primary key: the second flag is set only here, and the column is non-nullable with no
    /// setter. AccountingRejection's AccountingRejectionType setter reads this entity's
    /// AccountingRejectionTypeIDColumn to fill its own foreign key.
    /// </summary>
    public static readonly EntityColumn AccountingRejectionTypeIDEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "AccountingRejectionTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountingRejectionTypeIDColumn { get { return TypedTable.AccountingRejectionTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountingRejectionTypeID {
      get { return (Guid)GetColumnValue(AccountingRejectionTypeIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Unlike the same-named columns of AccountingRejection, Code and Description here are flagged
    /// non-nullable, both in the EntityColumn and in the getter's GetColumnValue call.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      // Passes false for nullability to match CodeEntityColumn, and the result is cast straight to
      // string.
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AccountingRejectionType), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), false); }
      set { SetColumnValue(DescriptionColumn, value); }
    }
  }
}
