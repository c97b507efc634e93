namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	/// <summary>
	/// Sets the columns of a DEP header row by chained calls returning IDepHeaderDirectDataRow.
	/// DeclarationID can link to a declaration row, and DepStateID and CustomsStatusCodeID accept
	/// enum members.
	/// </summary>
	public interface IDepHeaderDirectDataRow : IDirectDataRow
	{
		IDepHeaderDirectDataRow DepHeaderID(Guid value);
		IDepHeaderDirectDataRow DeclarationID(Guid? value);
		IDepHeaderDirectDataRow DeclarationID(IDeclarationDirectDataRow value);
		IDepHeaderDirectDataRow DepStateID(Guid value);
		IDepHeaderDirectDataRow DepStateID(DepStateEnum value);
		IDepHeaderDirectDataRow BadgeID(Guid value);
		IDepHeaderDirectDataRow CustomsStatusCodeID(Guid? value);
		IDepHeaderDirectDataRow CustomsStatusCodeID(CustomsStatusEnum value);
		IDepHeaderDirectDataRow ArrivalDateTime(DateTime? value);
		IDepHeaderDirectDataRow DeclarationUcr(string value);
		IDepHeaderDirectDataRow DeclarationUcrPartNumber(string value);
		IDepHeaderDirectDataRow CustomsStatusDateTime(DateTime? value);
		IDepHeaderDirectDataRow IsDeleted(bool value);
		IDepHeaderDirectDataRow CreatedOn(DateTime value);
		IDepHeaderDirectDataRow CreatedBy(Guid value);
		/// <summary>
		/// ModifiedOn and ModifiedBy take non-nullable values here, unlike the DateTime? and Guid?
		/// forms on the other row interfaces, so a value must be given whenever they are set.
		/// </summary>
		IDepHeaderDirectDataRow ModifiedOn(DateTime value);
		IDepHeaderDirectDataRow ModifiedBy(Guid value);
	}
}
