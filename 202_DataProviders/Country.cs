// Written for 202: the generated pieces of the Country entity that the first commit lacks (Country, CountryDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Country entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Country : CountryDataRow {
    private Country() : this(null) { }

    public Country(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="Country"/> entities (System.Country).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CountryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public CountryDataTable() { }

    protected CountryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Country(pRowBuilder); }

    protected override Type GetRowType() { return typeof(Country); }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn CountryNameColumn { get { return GetColumn("CountryName"); } }

    public DataColumn IsoCodeColumn { get { return GetColumn("IsoCode"); } }

    public DataColumn ChiefCodeColumn { get { return GetColumn("ChiefCode"); } }

    public DataColumn EuCodeColumn { get { return GetColumn("EuCode"); } }

    public DataColumn NotesColumn { get { return GetColumn("Notes"); } }

    public DataColumn CurrencyIDColumn { get { return GetColumn("CurrencyID"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByIDColumn { get { return GetColumn("CreatedByID"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByIDColumn { get { return GetColumn("ModifiedByID"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "Country";
      return info;
    }
  }
}
