/*
 * Charge declarations for an FHL manifest: a currency code, two boolean indicators and three
 * optional decimal amounts.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class FhlChargeDeclarations : IFhlChargeDeclarations
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public string CurrencyCode { get; set; }

		public bool WeightValuationIndicator { get; set; }

		public bool OtherChargesIndicator { get; set; }

		/// <summary>
		/// These amounts are nullable, so an absent amount is null and stays distinct from an
		/// explicit zero.
		/// </summary>
		public decimal? ValueForCarriage { get; set; }

		public decimal? ValueForCustoms { get; set; }

		public decimal? AmountOfInsurance { get; set; }
	}
}
