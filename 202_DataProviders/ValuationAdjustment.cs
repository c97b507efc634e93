// Written for 202: the generated pieces of the ValuationAdjustment entity that the first commit lacks (ValuationAdjustment, ValuationAdjustmentDataTable, ValuationAdjustmentDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's ValuationAdjustmentDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The ValuationAdjustment entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class ValuationAdjustment : ValuationAdjustmentDataRow {
    /// <summary>
    /// Chains to the public constructor with a null builder, so the sealed entity has a
    /// parameterless constructor that only the class itself can call. Rows that belong to a table
    /// come from NewRowFromBuilder instead.
    /// </summary>
    private ValuationAdjustment() : this(null) { }

    /// <summary>
    /// Takes the builder that DataTable supplies when it creates a row and passes it unchanged
    /// through ValuationAdjustmentDataRow to its base.
    /// </summary>
    public ValuationAdjustment(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="ValuationAdjustment"/> entities (Declaration.ValuationAdjustment).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ValuationAdjustmentDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public ValuationAdjustmentDataTable() { }

    /// <summary>
    /// This is the deserialization constructor in the ISerializable pattern that DataTable follows.
    /// It only forwards to the base, so restoring the table adds no state of its own.
    /// </summary>
    protected ValuationAdjustmentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this whenever it creates a row, for example through NewRow, so every row of
    /// this table is a ValuationAdjustment. The casts in TypedTable and the typed getters on the
    /// row depend on that.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ValuationAdjustment(pRowBuilder); }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder creates, so the two change together.
    /// </summary>
    protected override Type GetRowType() { return typeof(ValuationAdjustment); }

    /// <summary>
    /// Each column property looks up its column by name on every call. The string must equal the
    /// name given in the matching EntityColumn on the row class; for example,
    /// ValuationAdjustmentIDEntityColumn also uses "ValuationAdjustmentID".
    /// </summary>
    public DataColumn ValuationAdjustmentIDColumn { get { return GetColumn("ValuationAdjustmentID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn IsPreCIFColumn { get { return GetColumn("IsPreCIF"); } }

    public DataColumn IsCIFColumn { get { return GetColumn("IsCIF"); } }

    public DataColumn IsCandFColumn { get { return GetColumn("IsCandF"); } }

    public DataColumn IsPostCIFColumn { get { return GetColumn("IsPostCIF"); } }

    /// <summary>
    /// The owner and table name together name the source table that this entity's rows are mapped
    /// to. Changing either one points every ValuationAdjustment at a different table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ValuationAdjustment";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="ValuationAdjustment"/> entity.</summary>
  [Serializable]
  public abstract class ValuationAdjustmentDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected ValuationAdjustmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's Table to the typed table. The explicit cast throws InvalidCastException if
    /// the row sits in a table of any other type. Every column property on this row goes through
    /// here.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ValuationAdjustmentDataTable TypedTable { get { return (ValuationAdjustmentDataTable)Table; } }

    /// <summary>
    /// Static counterpart to the table's GetRowType, pairing this row class with its table type.
    /// The new modifier hides the base class's static method of the same name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ValuationAdjustmentDataTable); }

    /// <summary>
    /// This is the only EntityColumn of this entity whose fifth argument is true. The matching
    /// property below has no setter.
    /// </summary>
    public static readonly EntityColumn ValuationAdjustmentIDEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "ValuationAdjustmentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Virtual and routed through TypedTable, so the column is resolved against the table the row
    /// actually belongs to. Nothing is cached on the row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValuationAdjustmentIDColumn { get { return TypedTable.ValuationAdjustmentIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ValuationAdjustmentID {
      // With no setter, the key cannot be assigned through this class.
      get { return (Guid)GetColumnValue(ValuationAdjustmentIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      // A read of Code runs Code, then CodeColumn, then TypedTable.CodeColumn, then
      // GetColumn("Code"), then GetColumnValue. The false flag matches the fourth EntityColumn
      // argument, as it does for every column of this entity.
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      // Writes go through SetColumnValue with the same column object the getter reads.
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), false); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    public static readonly EntityColumn IsPreCIFEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "IsPreCIF", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPreCIFColumn { get { return TypedTable.IsPreCIFColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsPreCIF {
      get { return (bool)GetColumnValue(IsPreCIFColumn, typeof(bool), false); }
      set { SetColumnValue(IsPreCIFColumn, value); }
    }

    public static readonly EntityColumn IsCIFEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "IsCIF", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsCIFColumn { get { return TypedTable.IsCIFColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsCIF {
      get { return (bool)GetColumnValue(IsCIFColumn, typeof(bool), false); }
      set { SetColumnValue(IsCIFColumn, value); }
    }

    public static readonly EntityColumn IsCandFEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "IsCandF", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsCandFColumn { get { return TypedTable.IsCandFColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsCandF {
      get { return (bool)GetColumnValue(IsCandFColumn, typeof(bool), false); }
      set { SetColumnValue(IsCandFColumn, value); }
    }

    /// <summary>
    /// This is the last of four boolean flags that share one pattern. A new flag needs an
    /// EntityColumn, a row column property, a typed property and a table column property, all using
    /// the same column name.
    /// </summary>
    public static readonly EntityColumn IsPostCIFEntityColumn = new EntityColumn(typeof(ValuationAdjustment), "IsPostCIF", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPostCIFColumn { get { return TypedTable.IsPostCIFColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsPostCIF {
      get { return (bool)GetColumnValue(IsPostCIFColumn, typeof(bool), false); }
      set { SetColumnValue(IsPostCIFColumn, value); }
    }
  }
}
