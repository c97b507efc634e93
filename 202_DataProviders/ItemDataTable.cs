// Written for 202: the generated pieces of the Item entity that the first commit lacks (ItemDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="Item"/> entities (Declaration.Item).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ItemDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Creates an empty table; rows are added through NewRowFromBuilder, so every row it makes is
    /// an Item.
    /// </summary>
    public ItemDataTable() { }

    /// <summary>
    /// Deserialization constructor in the standard ISerializable pattern; it passes the stored
    /// state to the base table and adds nothing of its own.
    /// </summary>
    protected ItemDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Row factory that the DataTable machinery calls for each new row; it and GetRowType both name
    /// Item, and changing one without the other would give rows of a type the table does not
    /// report.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Item(pRowBuilder); }

    protected override Type GetRowType() { return typeof(Item); }

    /// <summary>
    /// Each column property looks its column up by a string name on every read, so the string must
    /// match the source column name exactly as it is spelled there, e.g. SecondAdditonalCode below.
    /// </summary>
    public DataColumn ItemIDColumn { get { return GetColumn("ItemID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn OriginCountryIDColumn { get { return GetColumn("OriginCountryID"); } }

    public DataColumn DispatchCountryIDColumn { get { return GetColumn("DispatchCountryID"); } }

    public DataColumn DestinationCountryIDColumn { get { return GetColumn("DestinationCountryID"); } }

    public DataColumn MethodOfPaymentIDColumn { get { return GetColumn("MethodOfPaymentID"); } }

    public DataColumn ValuationAdjustmentIDColumn { get { return GetColumn("ValuationAdjustmentID"); } }

    public DataColumn ValuationMethodIDColumn { get { return GetColumn("ValuationMethodID"); } }

    public DataColumn PreferenceCodeIDColumn { get { return GetColumn("PreferenceCodeID"); } }

    public DataColumn ItemNumberColumn { get { return GetColumn("ItemNumber"); } }

    public DataColumn GoodsDescriptionColumn { get { return GetColumn("GoodsDescription"); } }

    public DataColumn TaricCommodityCodeColumn { get { return GetColumn("TaricCommodityCode"); } }

    public DataColumn FirstAdditionalCodeColumn { get { return GetColumn("FirstAdditionalCode"); } }

    public DataColumn SecondAdditonalCodeColumn { get { return GetColumn("SecondAdditonalCode"); } }

    public DataColumn GrossMassColumn { get { return GetColumn("GrossMass"); } }

    public DataColumn CustomsProcedureCodeColumn { get { return GetColumn("CustomsProcedureCode"); } }

    public DataColumn NetMassColumn { get { return GetColumn("NetMass"); } }

    public DataColumn QuotaOrderNumberColumn { get { return GetColumn("QuotaOrderNumber"); } }

    public DataColumn SupplementaryUnitsColumn { get { return GetColumn("SupplementaryUnits"); } }

    public DataColumn ItemPriceColumn { get { return GetColumn("ItemPrice"); } }

    public DataColumn ThirdQuantityColumn { get { return GetColumn("ThirdQuantity"); } }

    public DataColumn ValuationAdjustmentPercentColumn { get { return GetColumn("ValuationAdjustmentPercent"); } }

    public DataColumn StatisticalValueColumn { get { return GetColumn("StatisticalValue"); } }

    public DataColumn UNDangerousGoodsColumn { get { return GetColumn("UNDangerousGoods"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps this table to the Item table under the Declaration owner in the relational source; a
    /// new info object is built and filled on each call, so nothing is cached here.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "Item";
      return info;
    }
  }
}
