/*
 * Sets the columns of a consolidation row through chained calls, each returning
 * IConsolidationDirectDataRow, before the inherited Insert or Update. The consignor and consignee
 * columns refer to accounts, and each accepts either a nullable Guid or an IAccountDirectDataRow.
 * ConsolidationStateID accepts a ConsolidationStateEnum member as well as a Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IConsolidationDirectDataRow : IDirectDataRow
	{
		IConsolidationDirectDataRow ConsolidationID(Guid value);
		/// <summary>
		/// ConsolidationTypeID and ConsolidationStateID take non-nullable Guids.
		/// ConsolidationCategoryID and the carrier and location columns take Guid?, so only those
		/// can be set to null here.
		/// </summary>
		IConsolidationDirectDataRow ConsolidationTypeID(Guid value);
		IConsolidationDirectDataRow ConsolidationCategoryID(Guid? value);
		IConsolidationDirectDataRow ConsolidationStateID(Guid value);
		IConsolidationDirectDataRow ConsolidationStateID(ConsolidationStateEnum value);
		IConsolidationDirectDataRow AirCarrierID(Guid? value);
		IConsolidationDirectDataRow OceanCarrierID(Guid? value);
		IConsolidationDirectDataRow OriginUnLocationID(Guid? value);
		IConsolidationDirectDataRow DestinationUnLocationID(Guid? value);
		IConsolidationDirectDataRow ConsignorAccountID(Guid? value);
		/// <summary>
		/// ConsignorAccountID and ConsigneeAccountID have matching overload pairs, so either side
		/// can be given as an account row or as a Guid.
		/// </summary>
		IConsolidationDirectDataRow ConsignorAccountID(IAccountDirectDataRow value);
		IConsolidationDirectDataRow ConsigneeAccountID(Guid? value);
		IConsolidationDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value);
		IConsolidationDirectDataRow DeliveryDestinationUnLocationID(Guid? value);
		IConsolidationDirectDataRow DeliveryTransportCountryID(Guid? value);
		IConsolidationDirectDataRow DeliveryTransportModeID(Guid? value);
		IConsolidationDirectDataRow DeliveryDestinationShedID(Guid? value);
		IConsolidationDirectDataRow ConsolidationReference(string value);
		IConsolidationDirectDataRow InternalReference(string value);
		IConsolidationDirectDataRow MasterDocument(string value);
		IConsolidationDirectDataRow HouseDocument(string value);
		IConsolidationDirectDataRow TransportIdentity(string value);
		IConsolidationDirectDataRow DepartureDate(DateTime? value);
		/// <summary>
		/// MaximumGrossWeight takes double?, whereas the inventory interfaces take decimal? for
		/// GrossWeight.
		/// </summary>
		IConsolidationDirectDataRow MaximumGrossWeight(double? value);
		IConsolidationDirectDataRow Vessel(string value);
		IConsolidationDirectDataRow CloseOutDateTime(DateTime? value);
		IConsolidationDirectDataRow MasterUcr(string value);
		IConsolidationDirectDataRow ConsolidationStateDateTime(DateTime value);
		IConsolidationDirectDataRow Notes(string value);
		IConsolidationDirectDataRow MasterUcrCloseDateTime(DateTime? value);
		IConsolidationDirectDataRow DeliveryDestinationDate(DateTime? value);
		IConsolidationDirectDataRow DeliveryTransportIdentity(string value);
		/// <summary>
		/// HasCloseMucrBeenSent and CanCloseMucrBeSent are separate non-nullable flags, each set by
		/// its own call.
		/// </summary>
		IConsolidationDirectDataRow HasCloseMucrBeenSent(bool value);
		IConsolidationDirectDataRow CanCloseMucrBeSent(bool value);
		IConsolidationDirectDataRow IsDeleted(bool value);
		IConsolidationDirectDataRow ModifiedOn(DateTime? value);
		IConsolidationDirectDataRow ModifiedBy(Guid? value);
		IConsolidationDirectDataRow CreatedOn(DateTime value);
		IConsolidationDirectDataRow CreatedBy(Guid value);
	}
}
