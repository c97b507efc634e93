/*
 * Plain data holder for one container number with an Order position among the containers.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
	public class HeliosCdsContainer
	{
		#region [Properties]
		public string Number { get; set; }

		public int Order { get; set; }
		#endregion
	}
}
