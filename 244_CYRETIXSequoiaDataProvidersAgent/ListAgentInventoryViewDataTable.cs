// Written for 244: the generated table of the ListAgentInventoryView entities, which the first commit lacks, in the form of the
// generated tables of 118; its columns are the ones ListAgentInventoryViewDataRow reads (view Ccsuk.ListAgentInventoryView).
namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="ListAgentInventoryView"/> entities (Ccsuk.ListAgentInventoryView).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ListAgentInventoryViewDataTable : AgentInventoryBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Does nothing beyond the base constructor of AgentInventoryBusinessObjectBaseDataTable, which
    /// runs implicitly first.
    /// </summary>
    public ListAgentInventoryViewDataTable() { }

    /// <summary>
    /// The class is [Serializable] and DataTable implements ISerializable, so the runtime rebuilds
    /// a serialized table through this signature. Passing pInfo and pContext on lets the base class
    /// restore its state. Without this constructor, deserializing this type would fail.
    /// </summary>
    protected ListAgentInventoryViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this whenever it creates a row, whether through NewRow or while loading
    /// data. So every row of this table is a ListAgentInventoryView, and callers may cast rows to
    /// it. The builder has to be passed through because a DataRow can only be constructed from one.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ListAgentInventoryView(pRowBuilder); }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder creates. DataTable builds typed row
    /// arrays from this type, so a mismatch would leave those arrays unable to hold this table's
    /// rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(ListAgentInventoryView); }

    /// <summary>
    /// Each accessor from here on looks its column up by name through the base GetColumn on every
    /// read, and nothing is cached here. The string literal is the only link to the column, so it
    /// must match that column's name exactly. Renaming a property does not rename the column.
    /// </summary>
    public DataColumn AgentInventoryIDColumn { get { return GetColumn("AgentInventoryID"); } }

    public DataColumn ErtsInventoryIDColumn { get { return GetColumn("ErtsInventoryID"); } }

    public DataColumn NominatedAgentIDColumn { get { return GetColumn("NominatedAgentID"); } }

    public DataColumn AirWaybillPrefixColumn { get { return GetColumn("AirWaybillPrefix"); } }

    public DataColumn AirWaybillMasterColumn { get { return GetColumn("AirWaybillMaster"); } }

    public DataColumn AirWaybillHouseColumn { get { return GetColumn("AirWaybillHouse"); } }

    public DataColumn AirWaybillSplitReferenceColumn { get { return GetColumn("AirWaybillSplitReference"); } }

    public DataColumn OriginLocationIDColumn { get { return GetColumn("OriginLocationID"); } }

    public DataColumn DestinationLocationIDColumn { get { return GetColumn("DestinationLocationID"); } }

    public DataColumn ShedIDColumn { get { return GetColumn("ShedID"); } }

    public DataColumn IsMasterColumn { get { return GetColumn("IsMaster"); } }

    public DataColumn FlightNumberColumn { get { return GetColumn("FlightNumber"); } }

    public DataColumn FlightDateColumn { get { return GetColumn("FlightDate"); } }

    public DataColumn PiecesExpectedColumn { get { return GetColumn("PiecesExpected"); } }

    public DataColumn PiecesReceivedColumn { get { return GetColumn("PiecesReceived"); } }

    /// <summary>
    /// This reads the column spelled "PiecesRecieved", which is a separate name from
    /// "PiecesReceived" above. The two accessors are not interchangeable, and each literal must
    /// stay exactly as it is.
    /// </summary>
    public DataColumn PiecesRecievedColumn { get { return GetColumn("PiecesRecieved"); } }

    public DataColumn GrossWeightColumn { get { return GetColumn("GrossWeight"); } }

    public DataColumn GoodsDescriptionColumn { get { return GetColumn("GoodsDescription"); } }

    public DataColumn Status1SetColumn { get { return GetColumn("Status1Set"); } }

    public DataColumn Status2SetColumn { get { return GetColumn("Status2Set"); } }

    public DataColumn CcsCreationTimeColumn { get { return GetColumn("CcsCreationTime"); } }

    public DataColumn CustomsSummaryTextColumn { get { return GetColumn("CustomsSummaryText"); } }

    public DataColumn CustomsSummaryTimeColumn { get { return GetColumn("CustomsSummaryTime"); } }

    public DataColumn AgentReferenceColumn { get { return GetColumn("AgentReference"); } }

    public DataColumn StatusTimeColumn { get { return GetColumn("StatusTime"); } }

    public DataColumn IsPreArrivalColumn { get { return GetColumn("IsPreArrival"); } }

    public DataColumn IsAgentPrearrivalColumn { get { return GetColumn("IsAgentPrearrival"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    public DataColumn CustomsStatusIDColumn { get { return GetColumn("CustomsStatusID"); } }

    public DataColumn InventoryStatusIDColumn { get { return GetColumn("InventoryStatusID"); } }

    public DataColumn SdcCodeIDColumn { get { return GetColumn("SdcCodeID"); } }

    public DataColumn CarrierIDColumn { get { return GetColumn("CarrierID"); } }

    public DataColumn FinalisedColumn { get { return GetColumn("Finalised"); } }

    /// <summary>
    /// The literal uses "Id" where most neighbours use "ID"; the literal, not the pattern of its
    /// neighbours, decides which column is found.
    /// </summary>
    public DataColumn ParentAirWaybillIdColumn { get { return GetColumn("ParentAirWaybillId"); } }

    public DataColumn ReceiptLocationIDColumn { get { return GetColumn("ReceiptLocationID"); } }

    public DataColumn AgentCodeColumn { get { return GetColumn("AgentCode"); } }

    public DataColumn AgentNameColumn { get { return GetColumn("AgentName"); } }

    public DataColumn ShedCodeColumn { get { return GetColumn("ShedCode"); } }

    public DataColumn ShedLocationColumn { get { return GetColumn("ShedLocation"); } }

    public DataColumn OriginPortColumn { get { return GetColumn("OriginPort"); } }

    public DataColumn OriginPortNameColumn { get { return GetColumn("OriginPortName"); } }

    public DataColumn DestinationPortColumn { get { return GetColumn("DestinationPort"); } }

    public DataColumn DestinationPortNameColumn { get { return GetColumn("DestinationPortName"); } }

    public DataColumn PortOfArrivalColumn { get { return GetColumn("PortOfArrival"); } }

    public DataColumn AirCarrierCodeColumn { get { return GetColumn("AirCarrierCode"); } }

    public DataColumn CarrierNameColumn { get { return GetColumn("CarrierName"); } }

    public DataColumn SdcCodeColumn { get { return GetColumn("SdcCode"); } }

    public DataColumn InventoryStatusColumn { get { return GetColumn("InventoryStatus"); } }

    public DataColumn JobHeaderIDColumn { get { return GetColumn("JobHeaderID"); } }

    public DataColumn JobReferenceColumn { get { return GetColumn("JobReference"); } }

    public DataColumn CustomsStatusCodeColumn { get { return GetColumn("CustomsStatusCode"); } }

    public DataColumn NumberOfChildrenColumn { get { return GetColumn("NumberOfChildren"); } }

    public DataColumn JobTypeIDColumn { get { return GetColumn("JobTypeID"); } }

    public DataColumn KeyColumn { get { return GetColumn("Key"); } }

    public DataColumn ExternalReferenceColumn { get { return GetColumn("ExternalReference"); } }

    /// <summary>
    /// Builds the relational mapping for this table. Only the owner and the source name are set
    /// here, and everything else keeps the defaults of RdbTableMappingInfo.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Passing this binds the mapping to this table instance.
      var info = new RdbTableMappingInfo(this);
      // The owner and the table name are kept as two separate values rather than one dotted
      // string. Changing either one points the mapping at a different database object.
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "ListAgentInventoryView";
      return info;
    }
  }
}
