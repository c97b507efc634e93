// Written for 202: the generated pieces of the AmendmentResponse entity that the first commit lacks (AmendmentResponse, AmendmentResponseDataTable, AmendmentResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AmendmentResponseDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The AmendmentResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class AmendmentResponse : AmendmentResponseDataRow {
    /// <summary>
    /// Private, so outside code cannot create a response without a row builder. It only forwards
    /// null to the public constructor.
    /// </summary>
    private AmendmentResponse() : this(null) { }

    /// <summary>
    /// Called by AmendmentResponseDataTable.NewRowFromBuilder, so each row that the table creates
    /// is of this sealed type.
    /// </summary>
    public AmendmentResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="AmendmentResponse"/> entities (Declaration.AmendmentResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AmendmentResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AmendmentResponseDataTable() { }

    /// <summary>
    /// Serialization constructor for the [Serializable] table. It passes the stored state unchanged
    /// to the base table.
    /// </summary>
    protected AmendmentResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this for every new row. Returning AmendmentResponse keeps the TypedTable
    /// cast in AmendmentResponseDataRow valid.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AmendmentResponse(pRowBuilder); }

    /// <summary>
    /// Must agree with the type built in NewRowFromBuilder, since DataTable uses it as the row
    /// type.
    /// </summary>
    protected override Type GetRowType() { return typeof(AmendmentResponse); }

    /// <summary>
    /// Each column property looks its column up by name on every call. The strings must match the
    /// schema and the names given to the matching EntityColumn fields.
    /// </summary>
    public DataColumn AmendmentResponseIDColumn { get { return GetColumn("AmendmentResponseID"); } }

    public DataColumn LabelColumn { get { return GetColumn("Label"); } }

    /// <summary>
    /// The Previous and Current columns come in pairs of the same type: amounts and quantities as
    /// Double, integer values as Int32, and characters as string.
    /// </summary>
    public DataColumn PreviousAmountColumn { get { return GetColumn("PreviousAmount"); } }

    public DataColumn CurrentAmountColumn { get { return GetColumn("CurrentAmount"); } }

    public DataColumn PreviousQuantityColumn { get { return GetColumn("PreviousQuantity"); } }

    public DataColumn CurrentQuantityColumn { get { return GetColumn("CurrentQuantity"); } }

    public DataColumn PreviousIntegerValueColumn { get { return GetColumn("PreviousIntegerValue"); } }

    public DataColumn CurrentIntegerValueColumn { get { return GetColumn("CurrentIntegerValue"); } }

    public DataColumn PreviousCharactersColumn { get { return GetColumn("PreviousCharacters"); } }

    public DataColumn CurrentCharactersColumn { get { return GetColumn("CurrentCharacters"); } }

    /// <summary>
    /// IsHeader and IsItem are two separate boolean columns. Nothing in this code stops both, or
    /// neither, from being true.
    /// </summary>
    public DataColumn IsHeaderColumn { get { return GetColumn("IsHeader"); } }

    public DataColumn IsItemColumn { get { return GetColumn("IsItem"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps the table to the source table AmendmentResponse under the owner Declaration, the same
    /// owner as Amendment.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AmendmentResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AmendmentResponse"/> entity.</summary>
  [Serializable]
  public abstract class AmendmentResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Protected, so only the sealed AmendmentResponse creates rows of this shape.
    /// </summary>
    protected AmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable. The cast throws InvalidCastException if the row sits in a table
    /// of another type. All per-row column properties depend on it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AmendmentResponseDataTable TypedTable { get { return (AmendmentResponseDataTable)Table; } }

    /// <summary>
    /// A static method hidden with new, so it is resolved by the type named in the call, not by the
    /// runtime type of a row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AmendmentResponseDataTable); }

    /// <summary>
    /// The fifth argument is true only on AmendmentResponseID among this entity's columns. The
    /// fourth, false, matches the non-nullable Guid.
    /// </summary>
    public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(AmendmentResponse), "AmendmentResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentResponseIDColumn { get { return TypedTable.AmendmentResponseIDColumn; } }

    /// <summary>
    /// Read-only here: there is no setter. Unboxing the result to Guid throws if GetColumnValue
    /// returns null.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid AmendmentResponseID {
      get { return (Guid)GetColumnValue(AmendmentResponseIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Label is a string flagged non-nullable (fourth argument false), unlike the Previous and
    /// Current character columns, which are flagged nullable.
    /// </summary>
    public static readonly EntityColumn LabelEntityColumn = new EntityColumn(typeof(AmendmentResponse), "Label", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LabelColumn { get { return TypedTable.LabelColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Label {
      // Passes false for the nullable flag, matching LabelEntityColumn. A null string still casts
      // without error, since string is a reference type.
      get { return (string)GetColumnValue(LabelColumn, typeof(string), false); }
      set { SetColumnValue(LabelColumn, value); }
    }

    /// <summary>
    /// The fourth argument, true, marks the column nullable, which matches the Double? property
    /// below. The same holds for every Previous and Current column.
    /// </summary>
    public static readonly EntityColumn PreviousAmountEntityColumn = new EntityColumn(typeof(AmendmentResponse), "PreviousAmount", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousAmountColumn { get { return TypedTable.PreviousAmountColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? PreviousAmount {
      // Passing true asks for a nullable read. The (Double?) cast accepts null or a boxed Double,
      // so a stored 12.5 comes back as 12.5, and a null comes back as no value.
      get { return (Double?)GetColumnValue(PreviousAmountColumn, typeof(Double), true); }
      set { SetColumnValue(PreviousAmountColumn, value); }
    }

    public static readonly EntityColumn CurrentAmountEntityColumn = new EntityColumn(typeof(AmendmentResponse), "CurrentAmount", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentAmountColumn { get { return TypedTable.CurrentAmountColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? CurrentAmount {
      // Same nullable read as PreviousAmount. Setting null passes a null Double? to
      // SetColumnValue.
      get { return (Double?)GetColumnValue(CurrentAmountColumn, typeof(Double), true); }
      set { SetColumnValue(CurrentAmountColumn, value); }
    }

    public static readonly EntityColumn PreviousQuantityEntityColumn = new EntityColumn(typeof(AmendmentResponse), "PreviousQuantity", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousQuantityColumn { get { return TypedTable.PreviousQuantityColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? PreviousQuantity {
      // Quantities share the Double type and nullable flag with the amounts, so the same read
      // rules apply.
      get { return (Double?)GetColumnValue(PreviousQuantityColumn, typeof(Double), true); }
      set { SetColumnValue(PreviousQuantityColumn, value); }
    }

    public static readonly EntityColumn CurrentQuantityEntityColumn = new EntityColumn(typeof(AmendmentResponse), "CurrentQuantity", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentQuantityColumn { get { return TypedTable.CurrentQuantityColumn; } }

    [DBDataType(typeof(Double))]
    public virtual Double? CurrentQuantity {
      get { return (Double?)GetColumnValue(CurrentQuantityColumn, typeof(Double), true); }
      set { SetColumnValue(CurrentQuantityColumn, value); }
    }

    /// <summary>
    /// The Int32 counterpart of the amount pair, also flagged nullable.
    /// </summary>
    public static readonly EntityColumn PreviousIntegerValueEntityColumn = new EntityColumn(typeof(AmendmentResponse), "PreviousIntegerValue", typeof(Int32), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousIntegerValueColumn { get { return TypedTable.PreviousIntegerValueColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32? PreviousIntegerValue {
      // The (Int32?) cast works for a boxed Int32 or null. A value boxed as another numeric type,
      // such as a long, would throw InvalidCastException.
      get { return (Int32?)GetColumnValue(PreviousIntegerValueColumn, typeof(Int32), true); }
      set { SetColumnValue(PreviousIntegerValueColumn, value); }
    }

    public static readonly EntityColumn CurrentIntegerValueEntityColumn = new EntityColumn(typeof(AmendmentResponse), "CurrentIntegerValue", typeof(Int32), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentIntegerValueColumn { get { return TypedTable.CurrentIntegerValueColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32? CurrentIntegerValue {
      get { return (Int32?)GetColumnValue(CurrentIntegerValueColumn, typeof(Int32), true); }
      set { SetColumnValue(CurrentIntegerValueColumn, value); }
    }

    /// <summary>
    /// A string column flagged nullable, so a null here is an expected value.
    /// </summary>
    public static readonly EntityColumn PreviousCharactersEntityColumn = new EntityColumn(typeof(AmendmentResponse), "PreviousCharacters", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousCharactersColumn { get { return TypedTable.PreviousCharactersColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PreviousCharacters {
      // The flag passed is true, unlike Label's read. For strings the cast succeeds either way;
      // only the flag differs.
      get { return (string)GetColumnValue(PreviousCharactersColumn, typeof(string), true); }
      set { SetColumnValue(PreviousCharactersColumn, value); }
    }

    public static readonly EntityColumn CurrentCharactersEntityColumn = new EntityColumn(typeof(AmendmentResponse), "CurrentCharacters", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentCharactersColumn { get { return TypedTable.CurrentCharactersColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CurrentCharacters {
      get { return (string)GetColumnValue(CurrentCharactersColumn, typeof(string), true); }
      set { SetColumnValue(CurrentCharactersColumn, value); }
    }

    /// <summary>
    /// Boolean and non-nullable: the fourth argument is false, and the property is a plain Boolean.
    /// </summary>
    public static readonly EntityColumn IsHeaderEntityColumn = new EntityColumn(typeof(AmendmentResponse), "IsHeader", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsHeaderColumn { get { return TypedTable.IsHeaderColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsHeader {
      // Unboxing to Boolean throws if GetColumnValue returns null, so this read relies on the
      // field holding a value.
      get { return (Boolean)GetColumnValue(IsHeaderColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsHeaderColumn, value); }
    }

    public static readonly EntityColumn IsItemEntityColumn = new EntityColumn(typeof(AmendmentResponse), "IsItem", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsItemColumn { get { return TypedTable.IsItemColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsItem {
      // Same non-nullable Boolean read as IsHeader.
      get { return (Boolean)GetColumnValue(IsItemColumn, typeof(Boolean), false); }
      set { SetColumnValue(IsItemColumn, value); }
    }

    /// <summary>
    /// RowVersion is a non-nullable Int32, set up like the RowVersion columns of Amendment and
    /// Badge.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AmendmentResponse), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      // Unlike the ID, this column has a setter, so callers can overwrite it through the property.
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
