// Written for 118: the generated pieces of the InterShedRemoval entity that the first commit lacks (InterShedRemoval and its
// table), in the form of the generated entities beside them; the columns are the EntityColumns of InterShedRemovalDataRow.
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The InterShedRemoval entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class InterShedRemoval : InterShedRemovalDataRow {
    private InterShedRemoval() : this(null) { }

    public InterShedRemoval(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="InterShedRemoval"/> entities (Dormelio.InterShedRemoval).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class InterShedRemovalDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {
    public InterShedRemovalDataTable() { }

    protected InterShedRemovalDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new InterShedRemoval(pRowBuilder); }

    protected override Type GetRowType() { return typeof(InterShedRemoval); }

    public DataColumn IdColumn { get { return GetColumn("Id"); } }

    public DataColumn QuanebexInventoryIdColumn { get { return GetColumn("QuanebexInventoryId"); } }

    public DataColumn ShedIdColumn { get { return GetColumn("ShedId"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Dormelio";
      info.SourceTableName = "InterShedRemoval";
      return info;
    }
  }
}
