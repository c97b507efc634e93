/*
 * Plain data holder for one commodity additional code and its Order position among the others.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
	public class HeliosCdsCommodityAdditionalCode
	{
		#region [Properties]
		public string Code { get; set; }

		public int Order { get; set; }
		#endregion
	}
}
