namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	/// <summary>
	/// Sets the columns of an arrival row by chained calls returning IArrivalDirectDataRow.
	/// NctsMovementID also accepts the linked movement row, and ArrivalStatusID also accepts an
	/// ArrivalStatusEnum member, in place of a Guid.
	/// </summary>
	public interface IArrivalDirectDataRow : IDirectDataRow
	{
		IArrivalDirectDataRow ArrivalID(Guid value);
		/// <summary>
		/// NctsMovementID and ArrivalStatusID take non-nullable Guids, unlike
		/// PresentationCustomsOfficeID, so this interface gives no way to set them to null.
		/// </summary>
		IArrivalDirectDataRow NctsMovementID(Guid value);
		IArrivalDirectDataRow NctsMovementID(INctsMovementDirectDataRow value);
		IArrivalDirectDataRow ArrivalStatusID(Guid value);
		IArrivalDirectDataRow ArrivalStatusID(ArrivalStatusEnum value);
		IArrivalDirectDataRow PresentationCustomsOfficeID(Guid? value);
		IArrivalDirectDataRow DeclarantTradersIdentity(string value);
		IArrivalDirectDataRow CustomsSubPlace(string value);
		IArrivalDirectDataRow ArrivalNotificationPlace(string value);
		IArrivalDirectDataRow AgreedLocationCode(string value);
		IArrivalDirectDataRow AgreedLocationOfGoods(string value);
		IArrivalDirectDataRow AuthorisedLocationOfGoods(string value);
		IArrivalDirectDataRow NotificationDate(DateTime? value);
		IArrivalDirectDataRow IsSimplifiedProcedure(bool? value);
		IArrivalDirectDataRow IsDeleted(bool value);
		IArrivalDirectDataRow CreatedOn(DateTime value);
		IArrivalDirectDataRow CreatedBy(Guid value);
		IArrivalDirectDataRow ModifiedOn(DateTime? value);
		IArrivalDirectDataRow ModifiedBy(Guid? value);
	}
}
