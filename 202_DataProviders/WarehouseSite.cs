// Written for 202: the generated pieces of the WarehouseSite entity that the first commit lacks (WarehouseSite, WarehouseSiteDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The WarehouseSite entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class WarehouseSite : WarehouseSiteDataRow {
    private WarehouseSite() : this(null) { }

    public WarehouseSite(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="WarehouseSite"/> entities (Declaration.WarehouseSite).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class WarehouseSiteDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public WarehouseSiteDataTable() { }

    protected WarehouseSiteDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new WarehouseSite(pRowBuilder); }

    protected override Type GetRowType() { return typeof(WarehouseSite); }

    public DataColumn SiteIDColumn { get { return GetColumn("SiteID"); } }

    public DataColumn AuthorisationIDColumn { get { return GetColumn("AuthorisationID"); } }

    public DataColumn ShortCodeColumn { get { return GetColumn("ShortCode"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    public DataColumn Address1Column { get { return GetColumn("Address1"); } }

    public DataColumn Address2Column { get { return GetColumn("Address2"); } }

    public DataColumn Address3Column { get { return GetColumn("Address3"); } }

    public DataColumn Address4Column { get { return GetColumn("Address4"); } }

    public DataColumn PostCodeColumn { get { return GetColumn("PostCode"); } }

    public DataColumn AllowCommonStorageColumn { get { return GetColumn("AllowCommonStorage"); } }

    public DataColumn ActiveFromDateColumn { get { return GetColumn("ActiveFromDate"); } }

    public DataColumn ActiveToDateColumn { get { return GetColumn("ActiveToDate"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "WarehouseSite";
      return info;
    }
  }
}
