// Written for 202: the generated pieces of the TransportMode entity that the first commit lacks (TransportMode, TransportModeDataTable, TransportModeDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's TransportModeDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The TransportMode entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class TransportMode : TransportModeDataRow {
    /// <summary>
    /// Chains to the public constructor with a null row builder.
    /// </summary>
    private TransportMode() : this(null) { }

    public TransportMode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="TransportMode"/> entities (Declaration.TransportMode).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TransportModeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public TransportModeDataTable() { }

    protected TransportModeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Rows created by this table are TransportMode instances, matching the type GetRowType
    /// reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new TransportMode(pRowBuilder); }

    protected override Type GetRowType() { return typeof(TransportMode); }

    /// <summary>
    /// Each column property looks up its column by name on every access; nothing is cached.
    /// </summary>
    public DataColumn TransportModeIDColumn { get { return GetColumn("TransportModeID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    /// <summary>
    /// Only the source owner Declaration and the table TransportMode are set; no column mappings
    /// are added here.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "TransportMode";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="TransportMode"/> entity.</summary>
  [Serializable]
  public abstract class TransportModeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected TransportModeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the owning table, so it throws InvalidCastException if the row belongs to a table of
    /// another type; new hides the base member of the same name.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new TransportModeDataTable TypedTable { get { return (TransportModeDataTable)Table; } }

    /// <summary>
    /// Hides the base static method so the entity reports TransportModeDataTable as its table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(TransportModeDataTable); }

    /// <summary>
    /// The TransportModeID, Code and Description descriptors share one pattern: owning type, column
    /// name, CLR type, three flags and read-write access.
    /// </summary>
    public static readonly EntityColumn TransportModeIDEntityColumn = new EntityColumn(typeof(TransportMode), "TransportModeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportModeIDColumn { get { return TypedTable.TransportModeIDColumn; } }

    /// <summary>
    /// The property has only a getter, so the identifier cannot be set through it; the column value
    /// is unboxed to Guid.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TransportModeID {
      get { return (Guid)GetColumnValue(TransportModeIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TransportMode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    /// <summary>
    /// Reads the column as a string; the setter passes the value to SetColumnValue.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TransportMode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    /// <summary>
    /// Follows the same get and set pattern as Code.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), false); }
      set { SetColumnValue(DescriptionColumn, value); }
    }
  }
}
