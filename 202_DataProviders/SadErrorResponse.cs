// Written for 202: the generated pieces of the SadErrorResponse entity that the first commit lacks (SadErrorResponse, SadErrorResponseDataTable, SadErrorResponseDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadErrorResponseDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadErrorResponse entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadErrorResponse : SadErrorResponseDataRow {
    /// <summary>
    /// The private parameterless constructor passes a null builder to the public constructor; rows
    /// are created through the builder constructor instead.
    /// </summary>
    private SadErrorResponse() : this(null) { }

    /// <summary>
    /// SadErrorResponseDataTable.NewRowFromBuilder calls this for each row, and the builder goes
    /// unchanged to SadErrorResponseDataRow.
    /// </summary>
    public SadErrorResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadErrorResponse"/> entities (Declaration.SadErrorResponse).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadErrorResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public SadErrorResponseDataTable() { }

    /// <summary>
    /// The table is marked Serializable, so it needs this constructor; it only forwards the info
    /// and context to the base table.
    /// </summary>
    protected SadErrorResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a SadErrorResponse, so the TypedTable cast in
    /// SadErrorResponseDataRow holds.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadErrorResponse(pRowBuilder); }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder constructs.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadErrorResponse); }

    /// <summary>
    /// The ten column properties look columns up by name, and each string must match the name in
    /// the matching EntityColumn field of SadErrorResponseDataRow.
    /// </summary>
    public DataColumn SadErrorResponseIDColumn { get { return GetColumn("SadErrorResponseID"); } }

    public DataColumn SadResponseIDColumn { get { return GetColumn("SadResponseID"); } }

    public DataColumn ElementNumberColumn { get { return GetColumn("ElementNumber"); } }

    public DataColumn ComponentNumberColumn { get { return GetColumn("ComponentNumber"); } }

    public DataColumn SegmentTagColumn { get { return GetColumn("SegmentTag"); } }

    public DataColumn SegmentNumberColumn { get { return GetColumn("SegmentNumber"); } }

    public DataColumn ItemNumberColumn { get { return GetColumn("ItemNumber"); } }

    public DataColumn ErrorCodeColumn { get { return GetColumn("ErrorCode"); } }

    public DataColumn ErrorTextColumn { get { return GetColumn("ErrorText"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Owner "Declaration" and table "SadErrorResponse" together name the source table
    /// Declaration.SadErrorResponse.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadErrorResponse";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadErrorResponse"/> entity.</summary>
  [Serializable]
  public abstract class SadErrorResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected SadErrorResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Every Column property of the row reads through this cast of Table; a row in any other table
    /// type throws InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadErrorResponseDataTable TypedTable { get { return (SadErrorResponseDataTable)Table; } }

    /// <summary>
    /// This hides the base static and must stay in step with the table's NewRowFromBuilder and
    /// GetRowType.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadErrorResponseDataTable); }

    /// <summary>
    /// This is the only column here whose second flag is true, and its property has only a getter.
    /// </summary>
    public static readonly EntityColumn SadErrorResponseIDEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SadErrorResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadErrorResponseIDColumn { get { return TypedTable.SadErrorResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadErrorResponseID {
      // It passes false, like the first flag of SadErrorResponseIDEntityColumn, and casts to a
      // non-nullable Guid.
      get { return (Guid)GetColumnValue(SadErrorResponseIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Unlike TaxlineResponseID in SadAcceptanceResponseTaxlineResponse, this link has false as its
    /// first flag, and its property is a plain Guid.
    /// </summary>
    public static readonly EntityColumn SadResponseIDEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SadResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadResponseIDColumn { get { return TypedTable.SadResponseIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadResponseID {
      get { return (Guid)GetColumnValue(SadResponseIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadResponseIDColumn, value); }
    }

    /// <summary>
    /// A byte column holds only 0 to 255; ComponentNumber below has the same type and flags.
    /// </summary>
    public static readonly EntityColumn ElementNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ElementNumber", typeof(byte), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ElementNumberColumn { get { return TypedTable.ElementNumberColumn; } }

    [DBDataType(typeof(byte))]
    public virtual byte? ElementNumber {
      // The true argument and the byte? cast follow the first flag of ElementNumberEntityColumn,
      // so the property can carry an empty value.
      get { return (byte?)GetColumnValue(ElementNumberColumn, typeof(byte), true); }
      set { SetColumnValue(ElementNumberColumn, value); }
    }

    public static readonly EntityColumn ComponentNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ComponentNumber", typeof(byte), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ComponentNumberColumn { get { return TypedTable.ComponentNumberColumn; } }

    [DBDataType(typeof(byte))]
    public virtual byte? ComponentNumber {
      get { return (byte?)GetColumnValue(ComponentNumberColumn, typeof(byte), true); }
      set { SetColumnValue(ComponentNumberColumn, value); }
    }

    /// <summary>
    /// For a string property the first flag is the only thing that separates it from ErrorCode and
    /// ErrorText: it is true here and false for those two.
    /// </summary>
    public static readonly EntityColumn SegmentTagEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SegmentTag", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SegmentTagColumn { get { return TypedTable.SegmentTagColumn; } }

    [DBDataType(typeof(string))]
    public virtual string SegmentTag {
      // It passes true to GetColumnValue, matching SegmentTagEntityColumn, while ErrorCode and
      // ErrorText pass false.
      get { return (string)GetColumnValue(SegmentTagColumn, typeof(string), true); }
      set { SetColumnValue(SegmentTagColumn, value); }
    }

    /// <summary>
    /// SegmentNumber has false as its first flag and is a plain int, while ItemNumber below has
    /// true and is int?.
    /// </summary>
    public static readonly EntityColumn SegmentNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SegmentNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SegmentNumberColumn { get { return TypedTable.SegmentNumberColumn; } }

    [DBDataType(typeof(int))]
    public virtual int SegmentNumber {
      get { return (int)GetColumnValue(SegmentNumberColumn, typeof(int), false); }
      set { SetColumnValue(SegmentNumberColumn, value); }
    }

    public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ItemNumber", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemNumberColumn { get { return TypedTable.ItemNumberColumn; } }

    [DBDataType(typeof(int))]
    public virtual int? ItemNumber {
      // The true argument and the int? cast follow ItemNumberEntityColumn's first flag, so a row
      // can have no item number.
      get { return (int?)GetColumnValue(ItemNumberColumn, typeof(int), true); }
      set { SetColumnValue(ItemNumberColumn, value); }
    }

    /// <summary>
    /// ErrorCode and ErrorText both have false as their first flag, and their getters pass false to
    /// match.
    /// </summary>
    public static readonly EntityColumn ErrorCodeEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ErrorCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErrorCodeColumn { get { return TypedTable.ErrorCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ErrorCode {
      get { return (string)GetColumnValue(ErrorCodeColumn, typeof(string), false); }
      set { SetColumnValue(ErrorCodeColumn, value); }
    }

    public static readonly EntityColumn ErrorTextEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ErrorText", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErrorTextColumn { get { return TypedTable.ErrorTextColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ErrorText {
      get { return (string)GetColumnValue(ErrorTextColumn, typeof(string), false); }
      set { SetColumnValue(ErrorTextColumn, value); }
    }

    /// <summary>
    /// RowVersion is an int with false as its first flag, and unlike SadErrorResponseID it has a
    /// public setter.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadErrorResponse), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // It passes false, like RowVersionEntityColumn's first flag, and casts to a non-nullable
      // int.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
