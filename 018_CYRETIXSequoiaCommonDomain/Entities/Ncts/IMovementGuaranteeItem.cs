/*
 * Defines one guarantee item with its reference, net weight, declaration UCR and part number,
 * commodity code and description. It also holds a required value, an optional duty percentage and
 * potential amounts, modification details and a list of warnings.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
	public partial interface IMovementGuaranteeItem : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties
		string Reference { get; set; }
		decimal? NetWeight { get; set; }
		string DeclarationUcr { get; set; }
		string DeclarationUcrPartNumber { get; set; }
		string CommodityCode { get; set; }
		string Description { get; set; }
		decimal Value { get; set; }
		decimal? AdditionalDutyPercentage { get; set; }
		decimal? PotentialDuty { get; set; }
		decimal? PotentialVat { get; set; }
		decimal? PotentialOther { get; set; }
		string ModifiedByUser { get; set; }
		DateTime? ModifiedOn { get; set; }
		/// <summary>
		/// An IList reference with a setter, so callers may replace the whole list rather than only
		/// edit its entries.
		/// </summary>
		IList<string> Warnings { get; set; }
		#endregion

    }
}
