/*
 * Sets the columns of a declaration row through chained calls returning IDeclarationDirectDataRow.
 * The type column and both status columns accept an enum member as well as a nullable Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IDeclarationDirectDataRow : IDirectDataRow
	{
		IDeclarationDirectDataRow DeclarationID(Guid value);
		IDeclarationDirectDataRow DeclarationTypeID(Guid? value);
		IDeclarationDirectDataRow DeclarationTypeID(DeclarationTypeEnum value);
		IDeclarationDirectDataRow GatewayID(Guid? value);
		IDeclarationDirectDataRow DeclarationStatusID(Guid? value);
		IDeclarationDirectDataRow DeclarationStatusID(DeclarationStatusEnum value);
		/// <summary>
		/// PreClearanceDeclarationStatusID takes the same DeclarationStatusEnum as
		/// DeclarationStatusID, so both columns draw on one set of statuses.
		/// </summary>
		IDeclarationDirectDataRow PreClearanceDeclarationStatusID(Guid? value);
		IDeclarationDirectDataRow PreClearanceDeclarationStatusID(DeclarationStatusEnum value);
		IDeclarationDirectDataRow DeclarationTime(DateTime? value);
		IDeclarationDirectDataRow StatusSummary(string value);
		IDeclarationDirectDataRow StatusModifiedTime(DateTime? value);
		IDeclarationDirectDataRow AcceptanceTime(DateTime? value);
		IDeclarationDirectDataRow DeclarationStatusModifiedTime(DateTime? value);
		/// <summary>
		/// Locked and IsDeleted take plain bool, so they cannot be set to null, unlike Finalised
		/// and the other DateTime? columns.
		/// </summary>
		IDeclarationDirectDataRow Locked(bool value);
		IDeclarationDirectDataRow Finalised(DateTime? value);
		IDeclarationDirectDataRow IsDeleted(bool value);
		IDeclarationDirectDataRow CreatedOn(DateTime value);
		IDeclarationDirectDataRow CreatedBy(Guid value);
		IDeclarationDirectDataRow ModifiedOn(DateTime? value);
		IDeclarationDirectDataRow ModifiedBy(Guid? value);
	}
}
