/*
 * Plain data holder for one additional-information entry: a code, its description and an Order
 * position.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
	public class HeliosCdsAdditionalInformation
	{
		#region [Properties]
		public string Code { get; set; }

		public string Description { get; set; }

		public int Order { get; set; }
		#endregion
	}
}
