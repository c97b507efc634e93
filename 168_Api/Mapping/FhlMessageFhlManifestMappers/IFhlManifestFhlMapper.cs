/*
 * Contract for mappers that copy fields from an fhlMessage into an existing IFhlManifest in place,
 * returning nothing.
 */
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
	public interface IFhlManifestFhlMapper
	{
		void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails);
	}
}
