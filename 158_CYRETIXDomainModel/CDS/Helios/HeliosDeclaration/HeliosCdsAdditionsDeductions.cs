/*
 * Plain data holder for one addition or deduction: currency, code, Order position and an Amount
 * that may be null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
	public class HeliosCdsAdditionsDeductions
	{
		#region [Properties]
		public string Currency { get; set; }

		public decimal? Amount { get; set; }

		public string Code { get; set; }

		public int Order { get; set; }
		#endregion
	}
}
