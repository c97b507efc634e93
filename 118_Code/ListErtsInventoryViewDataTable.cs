// Written for 118: the generated table of the ListErtsInventoryView entities, which the first commit lacks, in the form of the
// generated tables beside it; its columns are the EntityColumns of ListErtsInventoryViewDataRow (view Ccsuk.ListErtsInventoryView).
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="ListErtsInventoryView"/> entities (Ccsuk.ListErtsInventoryView).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ListErtsInventoryViewDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Parameterless constructor for an empty table. All set-up is left to the base class.
    /// </summary>
    public ListErtsInventoryViewDataTable() { }

    /// <summary>
    /// Serialization constructor for the Serializable pattern. It passes the stored state to the
    /// base class and adds nothing of its own.
    /// </summary>
    protected ListErtsInventoryViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Every row built for this table is a ListErtsInventoryView, so its rows can be cast to that
    /// entity type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ListErtsInventoryView(pRowBuilder); }

    /// <summary>
    /// Must name the same type that NewRowFromBuilder creates, so that the reported row type agrees
    /// with the rows actually built.
    /// </summary>
    protected override Type GetRowType() { return typeof(ListErtsInventoryView); }

    /// <summary>
    /// Each column property passes a literal name to GetColumn. The compiler cannot check these
    /// strings, so renaming a column of the view means changing its string here, with the exact
    /// casing such as ID.
    /// </summary>
    public DataColumn ErtsInventoryIDColumn { get { return GetColumn("ErtsInventoryID"); } }

    public DataColumn AirWaybillPrefixColumn { get { return GetColumn("AirWaybillPrefix"); } }

    public DataColumn AirWaybillMasterColumn { get { return GetColumn("AirWaybillMaster"); } }

    public DataColumn AirWaybillHouseColumn { get { return GetColumn("AirWaybillHouse"); } }

    public DataColumn AirWaybillSplitReferenceColumn { get { return GetColumn("AirWaybillSplitReference"); } }

    /// <summary>
    /// The expected, received and delivered piece counts are separate columns. Nothing in this
    /// table derives one from another.
    /// </summary>
    public DataColumn PiecesExpectedColumn { get { return GetColumn("PiecesExpected"); } }

    public DataColumn PiecesReceivedColumn { get { return GetColumn("PiecesReceived"); } }

    public DataColumn GrossWeightColumn { get { return GetColumn("GrossWeight"); } }

    public DataColumn PiecesDeliveredColumn { get { return GetColumn("PiecesDelivered"); } }

    public DataColumn FlightNumberColumn { get { return GetColumn("FlightNumber"); } }

    public DataColumn FlightDateColumn { get { return GetColumn("FlightDate"); } }

    public DataColumn CarrierIDColumn { get { return GetColumn("CarrierID"); } }

    public DataColumn GoodsDescriptionColumn { get { return GetColumn("GoodsDescription"); } }

    public DataColumn SdcCodeIDColumn { get { return GetColumn("SdcCodeID"); } }

    public DataColumn PackagesAndMarksColumn { get { return GetColumn("PackagesAndMarks"); } }

    /// <summary>
    /// Statuses appear both as ids and as text columns. For example, ErtsInventoryStatusID sits
    /// with ErtsInventoryStatus, and CustomsStatusID with CustomsStatusCode and
    /// CustomsStatusDescription.
    /// </summary>
    public DataColumn CustomsStatusIDColumn { get { return GetColumn("CustomsStatusID"); } }

    public DataColumn ErtsInventoryStatusIDColumn { get { return GetColumn("ErtsInventoryStatusID"); } }

    public DataColumn ErtsInventoryStatusColumn { get { return GetColumn("ErtsInventoryStatus"); } }

    public DataColumn OriginLocationIDColumn { get { return GetColumn("OriginLocationID"); } }

    public DataColumn CustomsSummaryTextColumn { get { return GetColumn("CustomsSummaryText"); } }

    public DataColumn CustomsSummaryTimeColumn { get { return GetColumn("CustomsSummaryTime"); } }

    public DataColumn ConsignmentCategoryIDColumn { get { return GetColumn("ConsignmentCategoryID"); } }

    /// <summary>
    /// The Status1Set, Status2Set and NominatedAgentSet flags, IsPreArrival and Finalised come
    /// through as plain columns, with no logic attached in this table.
    /// </summary>
    public DataColumn Status1SetColumn { get { return GetColumn("Status1Set"); } }

    public DataColumn Status2SetColumn { get { return GetColumn("Status2Set"); } }

    public DataColumn NominatedAgentSetColumn { get { return GetColumn("NominatedAgentSet"); } }

    public DataColumn IsPreArrivalColumn { get { return GetColumn("IsPreArrival"); } }

    public DataColumn FinalisedColumn { get { return GetColumn("Finalised"); } }

    /// <summary>
    /// IsRecordDeleted and IsDeleted are two distinct columns, and a filter on one does not cover
    /// the other.
    /// </summary>
    public DataColumn IsRecordDeletedColumn { get { return GetColumn("IsRecordDeleted"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    /// <summary>
    /// The audit columns here are ModifiedOn, CreatedOn and CreatedBy. Unlike
    /// InterShedRemovalDataTable, this table has no ModifiedBy or RowVersion column.
    /// </summary>
    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn AgentReferenceColumn { get { return GetColumn("AgentReference"); } }

    public DataColumn DestinationLocationIDColumn { get { return GetColumn("DestinationLocationID"); } }

    public DataColumn NominatedAgentIDColumn { get { return GetColumn("NominatedAgentID"); } }

    public DataColumn DestinationUnLocationIDColumn { get { return GetColumn("DestinationUnLocationID"); } }

    public DataColumn OriginUnLocationIDColumn { get { return GetColumn("OriginUnLocationID"); } }

    public DataColumn ConsignmentStateIDColumn { get { return GetColumn("ConsignmentStateID"); } }

    public DataColumn ConsolReferenceColumn { get { return GetColumn("ConsolReference"); } }

    public DataColumn LocationColumn { get { return GetColumn("Location"); } }

    public DataColumn ConsignmentCategoryDescriptionColumn { get { return GetColumn("ConsignmentCategoryDescription"); } }

    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID"); } }

    public DataColumn ShedCodeColumn { get { return GetColumn("ShedCode"); } }

    public DataColumn ShedLocationColumn { get { return GetColumn("ShedLocation"); } }

    /// <summary>
    /// CarrierCode and CarrierName sit beside CarrierIDColumn further up. The same pattern of an id
    /// plus text columns holds for agents, SDC codes and ports.
    /// </summary>
    public DataColumn CarrierCodeColumn { get { return GetColumn("CarrierCode"); } }

    public DataColumn CarrierNameColumn { get { return GetColumn("CarrierName"); } }

    public DataColumn SdcCodeColumn { get { return GetColumn("SdcCode"); } }

    public DataColumn AgentIDColumn { get { return GetColumn("AgentID"); } }

    public DataColumn AgentCodeColumn { get { return GetColumn("AgentCode"); } }

    public DataColumn AgentNameColumn { get { return GetColumn("AgentName"); } }

    public DataColumn CustomsStatusCodeColumn { get { return GetColumn("CustomsStatusCode"); } }

    public DataColumn CustomsStatusDescriptionColumn { get { return GetColumn("CustomsStatusDescription"); } }

    public DataColumn OriginPortCodeColumn { get { return GetColumn("OriginPortCode"); } }

    public DataColumn OriginNameColumn { get { return GetColumn("OriginName"); } }

    public DataColumn DestinationPortCodeColumn { get { return GetColumn("DestinationPortCode"); } }

    public DataColumn DestinationNameColumn { get { return GetColumn("DestinationName"); } }

    /// <summary>
    /// This is a column named Key, passed as a string like the others. It does not define a key of
    /// the table.
    /// </summary>
    public DataColumn KeyColumn { get { return GetColumn("Key"); } }

    public DataColumn MovementReferenceNumberColumn { get { return GetColumn("MovementReferenceNumber"); } }

    public DataColumn ExternalReferenceColumn { get { return GetColumn("ExternalReference"); } }

    /// <summary>
    /// A new mapping object is built on each call. Its owner and table name together pick the
    /// database object the table reads from.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      // The owner here is Ccsuk, unlike the Dormelio owner of InterShedRemovalDataTable, so the
      // two tables map under different owners.
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "ListErtsInventoryView";
      return info;
    }
  }
}
