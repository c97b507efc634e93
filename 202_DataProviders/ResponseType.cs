// Written for 202: the generated pieces of the ResponseType entity that the first commit lacks (ResponseType, ResponseTypeDataTable, ResponseTypeDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's ResponseTypeDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The ResponseType entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class ResponseType : ResponseTypeDataRow {
    private ResponseType() : this(null) { }

    public ResponseType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="ResponseType"/> entities (Declaration.ResponseType).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ResponseTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public ResponseTypeDataTable() { }

    protected ResponseTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ResponseType(pRowBuilder); }

    protected override Type GetRowType() { return typeof(ResponseType); }

    public DataColumn ResponseTypeIDColumn { get { return GetColumn("ResponseTypeID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ResponseType";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="ResponseType"/> entity.</summary>
  [Serializable]
  public abstract class ResponseTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected ResponseTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ResponseTypeDataTable TypedTable { get { return (ResponseTypeDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ResponseTypeDataTable); }

    public static readonly EntityColumn ResponseTypeIDEntityColumn = new EntityColumn(typeof(ResponseType), "ResponseTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ResponseTypeIDColumn { get { return TypedTable.ResponseTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ResponseTypeID {
      get { return (Guid)GetColumnValue(ResponseTypeIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ResponseType), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ResponseType), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    /// <summary>The ACC ResponseType (a reference-data row; its key as 020's ResponseTypeDataRow names it).</summary>
    public static ResponseType ACC(PersistenceManager pManager) {
      return (ResponseType)pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "b873c376-de1c-469c-98f5-9c9400cd1013", true));
    }

    /// <summary>The ERR ResponseType (a reference-data row; its key as 020's ResponseTypeDataRow names it).</summary>
    public static ResponseType ERR(PersistenceManager pManager) {
      return (ResponseType)pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "cadcc8bc-5f06-4194-a486-9c9400cd220f", true));
    }

    /// <summary>The OLD ResponseType (a reference-data row; its key as 020's ResponseTypeDataRow names it).</summary>
    public static ResponseType OLD(PersistenceManager pManager) {
      return (ResponseType)pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "7f23066b-b883-430a-9dcb-9d1e009a62bf", true));
    }
  }
}
