/*
 * Defines a guarantee summary for one movement. It holds the movement date and status text,
 * transit and write-off dates, references, commodity and goods text, and nullable value, potential
 * liability and weight amounts.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
	public partial interface ICtGuaranteeSummary : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		DateTime MovementDate { get; set; }
		/// <summary>
		/// Plain text here, whereas IMovementGuarantee holds the status as a lookup entity.
		/// </summary>
		string MovementGuaranteeStatus { get; set; }
		DateTime? IntoTransitDate { get; set; }
		DateTime? WriteOffDate { get; set; }
		string GuaranteeReference { get; set; }
		string MovementReference { get; set; }
		string LocalReference { get; set; }
		string CommodityCode { get; set; }
		string GoodsDescription { get; set; }
		decimal? Value { get; set; }
		decimal? PotentialDuty { get; set; }
		decimal? PotentialVat { get; set; }
		decimal? PotentialOther { get; set; }
		decimal? TotalPotentialLiability { get; set; }
		DateTime? TransitDate { get; set; }
		decimal? GrossWeight { get; set; }
		#endregion
    }
}
