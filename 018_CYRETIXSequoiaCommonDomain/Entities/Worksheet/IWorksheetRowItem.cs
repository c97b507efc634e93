/*
 * Declares a worksheet row item entity. It links a declaration item to a worksheet row by Guid and
 * carries optional masses, quantities, price and values, along with created, modified and
 * row-version audit fields.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
	using System;

	public interface IWorksheetRowItem : ISequoiaEntity, IUniqueIdentifier
	{
		Guid WorksheetRowItemID { get; set; }
		Guid DeclarationItemID { get; set; }
		Guid WorksheetRowID { get; set; }
		decimal? ItemGrossMass { get; set; }
		decimal? ItemNetMass { get; set; }
		decimal? Quantity { get; set; }
		decimal? UnitPrice { get; set; }
		decimal? TotalValue { get; set; }
		decimal? ItemThirdQuantity { get; set; }
		decimal? ItemStatisticalValue { get; set; }
		Guid CreatedBy { get; set; }
		DateTime CreatedOn { get; set; }
		Guid ModifiedBy { get; set; }
		DateTime ModifiedOn { get; set; }
		int RowVersion { get; set; }
	}
}
