namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	/// <summary>
	/// Sets the columns of an agent inventory row through chained calls, each returning
	/// IAgentInventoryDirectDataRow, before the inherited Insert, Update or Delete runs. Several
	/// key columns have two overloads: one takes a Guid, and the other takes a related row or an
	/// enum member. This lets a caller pass the row or the status itself instead of its Guid.
	/// </summary>
	public interface IAgentInventoryDirectDataRow : IDirectDataRow
	{
		IAgentInventoryDirectDataRow AgentInventoryID(Guid value);
		/// <summary>
		/// ErtsInventoryID takes a nullable Guid, so the link to an ERTS inventory row may be left
		/// null. The overload below takes that row directly.
		/// </summary>
		IAgentInventoryDirectDataRow ErtsInventoryID(Guid? value);
		IAgentInventoryDirectDataRow ErtsInventoryID(IErtsInventoryDirectDataRow value);
		IAgentInventoryDirectDataRow NominatedAgentID(Guid value);
		IAgentInventoryDirectDataRow ParentAirWaybillId(Guid? value);
		/// <summary>
		/// ParentAirWaybillId can take another agent inventory row, so rows of this same interface
		/// can point at a parent. The Guid form is nullable, so the parent may also be left unset.
		/// </summary>
		IAgentInventoryDirectDataRow ParentAirWaybillId(IAgentInventoryDirectDataRow value);
		IAgentInventoryDirectDataRow OriginLocationID(Guid? value);
		IAgentInventoryDirectDataRow DestinationLocationID(Guid? value);
		IAgentInventoryDirectDataRow ReceiptLocationID(Guid? value);
		IAgentInventoryDirectDataRow ShedID(Guid? value);
		IAgentInventoryDirectDataRow CarrierID(Guid? value);
		IAgentInventoryDirectDataRow SdcCodeID(Guid? value);
		IAgentInventoryDirectDataRow InventoryStatusID(Guid? value);
		/// <summary>
		/// InventoryStatusID and CustomsStatusID each take either a nullable Guid or a member of
		/// InventoryStatusEnum or CustomsStatusEnum. The enum forms are value types and cannot take
		/// null.
		/// </summary>
		IAgentInventoryDirectDataRow InventoryStatusID(InventoryStatusEnum value);
		IAgentInventoryDirectDataRow CustomsStatusID(Guid? value);
		IAgentInventoryDirectDataRow CustomsStatusID(CustomsStatusEnum value);
		IAgentInventoryDirectDataRow RenominateToAgentID(Guid? value);
		IAgentInventoryDirectDataRow AirWaybillPrefix(string value);
		IAgentInventoryDirectDataRow AirWaybillMaster(string value);
		IAgentInventoryDirectDataRow AirWaybillHouse(string value);
		IAgentInventoryDirectDataRow AirWaybillSplitReference(string value);
		IAgentInventoryDirectDataRow FlightNumber(string value);
		IAgentInventoryDirectDataRow FlightDate(DateTime? value);
		IAgentInventoryDirectDataRow IsMaster(bool? value);
		IAgentInventoryDirectDataRow PiecesExpected(int? value);
		IAgentInventoryDirectDataRow PiecesRecieved(int value);
		IAgentInventoryDirectDataRow GrossWeight(decimal? value);
		IAgentInventoryDirectDataRow GoodsDescription(string value);
		IAgentInventoryDirectDataRow Status1Set(DateTime? value);
		IAgentInventoryDirectDataRow Status2Set(bool? value);
		IAgentInventoryDirectDataRow CcsCreationTime(DateTime? value);
		IAgentInventoryDirectDataRow CustomsSummaryText(string value);
		IAgentInventoryDirectDataRow CustomsSummaryTime(DateTime? value);
		IAgentInventoryDirectDataRow AgentReference(string value);
		IAgentInventoryDirectDataRow StatusTime(DateTime? value);
		IAgentInventoryDirectDataRow IsPreArrival(bool? value);
		IAgentInventoryDirectDataRow IsAgentPrearrival(bool value);
		IAgentInventoryDirectDataRow IsDeleted(bool value);
		IAgentInventoryDirectDataRow Finalised(DateTime? value);
		IAgentInventoryDirectDataRow CreatedOn(DateTime value);
		IAgentInventoryDirectDataRow CreatedBy(Guid value);
		IAgentInventoryDirectDataRow ModifiedOn(DateTime? value);
		IAgentInventoryDirectDataRow ModifiedBy(Guid? value);
	}
}
