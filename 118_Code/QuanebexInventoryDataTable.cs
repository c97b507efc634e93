// Written for 118: the generated table of the QuanebexInventory entities, which the first commit lacks, in the form of the
// generated tables beside it; its columns are the EntityColumns of QuanebexInventoryDataRow, stored in Ccsuk.ErtsInventory.
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The table of the <see cref="QuanebexInventory"/> entities (Ccsuk.ErtsInventory).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class QuanebexInventoryDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Adds no columns itself; the column properties below find their columns by name through
    /// GetColumn.
    /// </summary>
    public QuanebexInventoryDataTable() { }

    /// <summary>
    /// Serialization constructor needed by the [Serializable] table so it can be rebuilt from
    /// SerializationInfo; it adds nothing beyond forwarding to the base.
    /// </summary>
    protected QuanebexInventoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a QuanebexInventory, so rows can be cast to that entity;
    /// this override and GetRowType must name the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new QuanebexInventory(pRowBuilder); }

    /// <summary>
    /// Reports the same row type that NewRowFromBuilder creates, so the type the framework expects
    /// and the rows it gets agree.
    /// </summary>
    protected override Type GetRowType() { return typeof(QuanebexInventory); }

    /// <summary>
    /// Each column property resolves its column by name on every call; the string is the
    /// entity-side name and must equal the second argument of its pair in CreateTableMappingInfo,
    /// which for this key comes from the source column ErtsInventoryID.
    /// </summary>
    public DataColumn QuanebexInventoryIDColumn { get { return GetColumn("QuanebexInventoryID"); } }

    /// <summary>
    /// The entity name differs from its source column ParentErtsInventoryID; the mapping pair joins
    /// the two.
    /// </summary>
    public DataColumn ParentQuanebexInventoryIDColumn { get { return GetColumn("ParentQuanebexInventoryID"); } }

    public DataColumn OriginLocationIDColumn { get { return GetColumn("OriginLocationID"); } }

    public DataColumn DestinationLocationIDColumn { get { return GetColumn("DestinationLocationID"); } }

    public DataColumn BadgeIDColumn { get { return GetColumn("BadgeID"); } }

    public DataColumn SdcCodeIDColumn { get { return GetColumn("SdcCodeID"); } }

    public DataColumn CarrierIDColumn { get { return GetColumn("CarrierID"); } }

    public DataColumn NominatedAgentIDColumn { get { return GetColumn("NominatedAgentID"); } }

    public DataColumn CustomsStatusIDColumn { get { return GetColumn("CustomsStatusID"); } }

    /// <summary>
    /// Source column is ErtsInventoryStatusID; as with the key and the parent id, only the
    /// entity-side name carries Quanebex.
    /// </summary>
    public DataColumn QuanebexInventoryStatusIDColumn { get { return GetColumn("QuanebexInventoryStatusID"); } }

    public DataColumn BorderTransportModeIDColumn { get { return GetColumn("BorderTransportModeID"); } }

    public DataColumn ConsignmentCategoryIDColumn { get { return GetColumn("ConsignmentCategoryID"); } }

    public DataColumn ConsignmentStateIDColumn { get { return GetColumn("ConsignmentStateID"); } }

    public DataColumn PreviousShedIdColumn { get { return GetColumn("PreviousShedId"); } }

    public DataColumn AirWaybillPrefixColumn { get { return GetColumn("AirWaybillPrefix"); } }

    public DataColumn AirWaybillMasterColumn { get { return GetColumn("AirWaybillMaster"); } }

    public DataColumn AirWaybillHouseColumn { get { return GetColumn("AirWaybillHouse"); } }

    public DataColumn AirWaybillSplitReferenceColumn { get { return GetColumn("AirWaybillSplitReference"); } }

    public DataColumn PiecesExpectedColumn { get { return GetColumn("PiecesExpected"); } }

    public DataColumn PiecesReceivedColumn { get { return GetColumn("PiecesReceived"); } }

    public DataColumn GrossWeightColumn { get { return GetColumn("GrossWeight"); } }

    public DataColumn FlightNumberColumn { get { return GetColumn("FlightNumber"); } }

    public DataColumn FlightDateColumn { get { return GetColumn("FlightDate"); } }

    public DataColumn GoodsDescriptionColumn { get { return GetColumn("GoodsDescription"); } }

    public DataColumn ConsolReferenceColumn { get { return GetColumn("ConsolReference"); } }

    public DataColumn ReleaseNoteCommentsColumn { get { return GetColumn("ReleaseNoteComments"); } }

    public DataColumn PackagesAndMarksColumn { get { return GetColumn("PackagesAndMarks"); } }

    public DataColumn Status1SetColumn { get { return GetColumn("Status1Set"); } }

    public DataColumn OldStatus1SetColumn { get { return GetColumn("OldStatus1Set"); } }

    public DataColumn Status2SetColumn { get { return GetColumn("Status2Set"); } }

    public DataColumn IsPreArrivalColumn { get { return GetColumn("IsPreArrival"); } }

    public DataColumn CustomsSummaryTextColumn { get { return GetColumn("CustomsSummaryText"); } }

    public DataColumn CustomsSummaryTimeColumn { get { return GetColumn("CustomsSummaryTime"); } }

    public DataColumn AgentReferenceColumn { get { return GetColumn("AgentReference"); } }

    public DataColumn NominatedAgentSetColumn { get { return GetColumn("NominatedAgentSet"); } }

    public DataColumn LastSplitReferenceColumn { get { return GetColumn("LastSplitReference"); } }

    public DataColumn FrcTransmissionRequiredColumn { get { return GetColumn("FrcTransmissionRequired"); } }

    public DataColumn DataModifiedColumn { get { return GetColumn("DataModified"); } }

    public DataColumn PiecesDeliveredColumn { get { return GetColumn("PiecesDelivered"); } }

    public DataColumn FinalisedColumn { get { return GetColumn("Finalised"); } }

    public DataColumn FinalisationNotesColumn { get { return GetColumn("FinalisationNotes"); } }

    public DataColumn P5ArrivalDateColumn { get { return GetColumn("P5ArrivalDate"); } }

    public DataColumn IsRecordDeletedColumn { get { return GetColumn("IsRecordDeleted"); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    public DataColumn MovementReferenceNumberColumn { get { return GetColumn("MovementReferenceNumber"); } }

    public DataColumn ExternalReferenceColumn { get { return GetColumn("ExternalReference"); } }

    /// <summary>
    /// Each Add pairs a source column name (first) with the entity column name (second). Of the 50
    /// pairs, three rename: ErtsInventoryID, ParentErtsInventoryID and ErtsInventoryStatusID become
    /// their Quanebex forms, while the other 47 keep the same name on both sides.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      // The Quanebex entity is backed by the ErtsInventory table, so Quanebex appears only in the
      // entity-side names.
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "ErtsInventory";
      var mappings = info.TableMapping.ColumnMappings;
      // Key pair: a source row's ErtsInventoryID lands in QuanebexInventoryID, the column that
      // QuanebexInventoryIDColumn looks up.
      mappings.Add("ErtsInventoryID", "QuanebexInventoryID");
      // Parent id renamed the same way and read back through ParentQuanebexInventoryIDColumn.
      mappings.Add("ParentErtsInventoryID", "ParentQuanebexInventoryID");
      // From here on source and entity names are equal, except for the status id.
      mappings.Add("OriginLocationID", "OriginLocationID");
      mappings.Add("DestinationLocationID", "DestinationLocationID");
      mappings.Add("BadgeID", "BadgeID");
      mappings.Add("SdcCodeID", "SdcCodeID");
      mappings.Add("CarrierID", "CarrierID");
      mappings.Add("NominatedAgentID", "NominatedAgentID");
      mappings.Add("CustomsStatusID", "CustomsStatusID");
      // The one renamed column after the two ids: ErtsInventoryStatusID is exposed as
      // QuanebexInventoryStatusID.
      mappings.Add("ErtsInventoryStatusID", "QuanebexInventoryStatusID");
      mappings.Add("BorderTransportModeID", "BorderTransportModeID");
      mappings.Add("ConsignmentCategoryID", "ConsignmentCategoryID");
      mappings.Add("ConsignmentStateID", "ConsignmentStateID");
      mappings.Add("PreviousShedId", "PreviousShedId");
      mappings.Add("AirWaybillPrefix", "AirWaybillPrefix");
      mappings.Add("AirWaybillMaster", "AirWaybillMaster");
      mappings.Add("AirWaybillHouse", "AirWaybillHouse");
      mappings.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
      mappings.Add("PiecesExpected", "PiecesExpected");
      mappings.Add("PiecesReceived", "PiecesReceived");
      mappings.Add("GrossWeight", "GrossWeight");
      mappings.Add("FlightNumber", "FlightNumber");
      mappings.Add("FlightDate", "FlightDate");
      mappings.Add("GoodsDescription", "GoodsDescription");
      mappings.Add("ConsolReference", "ConsolReference");
      mappings.Add("ReleaseNoteComments", "ReleaseNoteComments");
      mappings.Add("PackagesAndMarks", "PackagesAndMarks");
      mappings.Add("Status1Set", "Status1Set");
      mappings.Add("OldStatus1Set", "OldStatus1Set");
      mappings.Add("Status2Set", "Status2Set");
      mappings.Add("IsPreArrival", "IsPreArrival");
      mappings.Add("CustomsSummaryText", "CustomsSummaryText");
      mappings.Add("CustomsSummaryTime", "CustomsSummaryTime");
      mappings.Add("AgentReference", "AgentReference");
      mappings.Add("NominatedAgentSet", "NominatedAgentSet");
      mappings.Add("LastSplitReference", "LastSplitReference");
      mappings.Add("FrcTransmissionRequired", "FrcTransmissionRequired");
      mappings.Add("DataModified", "DataModified");
      mappings.Add("PiecesDelivered", "PiecesDelivered");
      mappings.Add("Finalised", "Finalised");
      mappings.Add("FinalisationNotes", "FinalisationNotes");
      mappings.Add("P5ArrivalDate", "P5ArrivalDate");
      mappings.Add("IsRecordDeleted", "IsRecordDeleted");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("RowVersion", "RowVersion");
      mappings.Add("MovementReferenceNumber", "MovementReferenceNumber");
      // Last of the 50 pairs; each column property has exactly one pair here, so a new property
      // needs a matching pair with the same entity name.
      mappings.Add("ExternalReference", "ExternalReference");
      return info;
    }
  }
}
