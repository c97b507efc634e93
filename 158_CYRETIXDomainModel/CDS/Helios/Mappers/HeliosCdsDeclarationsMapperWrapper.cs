/*
 * Wraps the static HeliosCdsDeclarationMapper behind the IHeliosCdsDeclarationsMapper interface;
 * MapCdsDeclaration just forwards the declaration and returns the static mapper's result.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public class HeliosCdsDeclarationsMapperWrapper : IHeliosCdsDeclarationsMapper
	{
		#region [Public methods]

		public HeliosCdsDeclaration MapCdsDeclaration(ICdsDeclaration declaration)
		{
			return HeliosCdsDeclarationMapper.MapCdsDeclaration(declaration);
		}

		#endregion [Public methods]
	}
}
