/*
 * Sets the columns of an ERTS inventory row through chained calls, each returning
 * IErtsInventoryDirectDataRow, before the inherited Insert, Update or Delete.
 * ParentErtsInventoryID can point at another row of this same interface. The customs status,
 * inventory status and consignment category columns each accept an enum member as well as a Guid.
 * IAgentInventoryDirectDataRow links to this interface through its own ErtsInventoryID overload.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IErtsInventoryDirectDataRow : IDirectDataRow
	{
		IErtsInventoryDirectDataRow ErtsInventoryID(Guid value);
		IErtsInventoryDirectDataRow ParentErtsInventoryID(Guid? value);
		/// <summary>
		/// A parent can be given as a row or as a nullable Guid, so a row may also have no parent.
		/// </summary>
		IErtsInventoryDirectDataRow ParentErtsInventoryID(IErtsInventoryDirectDataRow value);
		IErtsInventoryDirectDataRow OriginLocationID(Guid? value);
		IErtsInventoryDirectDataRow DestinationLocationID(Guid? value);
		IErtsInventoryDirectDataRow BadgeID(Guid? value);
		IErtsInventoryDirectDataRow SdcCodeID(Guid? value);
		IErtsInventoryDirectDataRow CarrierID(Guid? value);
		IErtsInventoryDirectDataRow NominatedAgentID(Guid? value);
		IErtsInventoryDirectDataRow CustomsStatusID(Guid? value);
		IErtsInventoryDirectDataRow CustomsStatusID(CustomsStatusEnum value);
		IErtsInventoryDirectDataRow ErtsInventoryStatusID(Guid? value);
		IErtsInventoryDirectDataRow ErtsInventoryStatusID(ErtsInventoryStatusEnum value);
		IErtsInventoryDirectDataRow BorderTransportModeID(Guid? value);
		/// <summary>
		/// Apart from ErtsInventoryID and CreatedBy, ConsignmentCategoryID is the only Guid setter
		/// here that is not nullable.
		/// </summary>
		IErtsInventoryDirectDataRow ConsignmentCategoryID(Guid value);
		IErtsInventoryDirectDataRow ConsignmentCategoryID(ConsignmentCategoryEnum value);
		IErtsInventoryDirectDataRow ConsignmentStateID(Guid? value);
		IErtsInventoryDirectDataRow PreviousShedId(Guid? value);
		IErtsInventoryDirectDataRow AirWaybillPrefix(string value);
		IErtsInventoryDirectDataRow AirWaybillMaster(string value);
		IErtsInventoryDirectDataRow AirWaybillHouse(string value);
		IErtsInventoryDirectDataRow AirWaybillSplitReference(string value);
		/// <summary>
		/// PiecesExpected accepts null, but PiecesReceived and PiecesDelivered take plain int, so
		/// those two always carry a count when set.
		/// </summary>
		IErtsInventoryDirectDataRow PiecesExpected(int? value);
		IErtsInventoryDirectDataRow PiecesReceived(int value);
		IErtsInventoryDirectDataRow GrossWeight(decimal? value);
		IErtsInventoryDirectDataRow FlightNumber(string value);
		IErtsInventoryDirectDataRow FlightDate(DateTime? value);
		IErtsInventoryDirectDataRow GoodsDescription(string value);
		IErtsInventoryDirectDataRow ConsolReference(string value);
		IErtsInventoryDirectDataRow ReleaseNoteComments(string value);
		IErtsInventoryDirectDataRow PackagesAndMarks(string value);
		/// <summary>
		/// Status1Set and OldStatus1Set are separate DateTime? columns, each set by its own call.
		/// </summary>
		IErtsInventoryDirectDataRow Status1Set(DateTime? value);
		IErtsInventoryDirectDataRow OldStatus1Set(DateTime? value);
		IErtsInventoryDirectDataRow Status2Set(bool? value);
		IErtsInventoryDirectDataRow IsPreArrival(bool value);
		IErtsInventoryDirectDataRow CustomsSummaryText(string value);
		IErtsInventoryDirectDataRow CustomsSummaryTime(DateTime? value);
		IErtsInventoryDirectDataRow AgentReference(string value);
		IErtsInventoryDirectDataRow NominatedAgentSet(DateTime? value);
		IErtsInventoryDirectDataRow LastSplitReference(int? value);
		/// <summary>
		/// FrcTransmissionRequired, DataModified and IsRecordDeleted are plain bool flags, as is
		/// IsPreArrival here, which is bool? on the agent inventory interface.
		/// </summary>
		IErtsInventoryDirectDataRow FrcTransmissionRequired(bool value);
		IErtsInventoryDirectDataRow DataModified(bool value);
		IErtsInventoryDirectDataRow PiecesDelivered(int value);
		IErtsInventoryDirectDataRow Finalised(DateTime? value);
		IErtsInventoryDirectDataRow FinalisationNotes(string value);
		IErtsInventoryDirectDataRow P5ArrivalDate(DateTime? value);
		IErtsInventoryDirectDataRow IsRecordDeleted(bool value);
		IErtsInventoryDirectDataRow CreatedOn(DateTime value);
		IErtsInventoryDirectDataRow CreatedBy(Guid value);
		IErtsInventoryDirectDataRow ModifiedOn(DateTime? value);
		IErtsInventoryDirectDataRow ModifiedBy(Guid? value);
		IErtsInventoryDirectDataRow TemporaryStorageEndDate(DateTime? value);
		IErtsInventoryDirectDataRow ExternalReference(string value);
	}
}
