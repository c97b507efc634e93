// Written for 202: the generated pieces of the CountryGroupMembership entity that the first commit lacks (CountryGroupMembership, CountryGroupMembershipDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The CountryGroupMembership entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class CountryGroupMembership : CountryGroupMembershipDataRow {
    private CountryGroupMembership() : this(null) { }

    public CountryGroupMembership(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="CountryGroupMembership"/> entities (Declaration.CountryGroupMembership).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CountryGroupMembershipDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public CountryGroupMembershipDataTable() { }

    protected CountryGroupMembershipDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new CountryGroupMembership(pRowBuilder); }

    protected override Type GetRowType() { return typeof(CountryGroupMembership); }

    public DataColumn CountryCountryGroupIDColumn { get { return GetColumn("CountryCountryGroupID"); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn CountryGroupIDColumn { get { return GetColumn("CountryGroupID"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "CountryGroupMembership";
      return info;
    }
  }
}
