/*
 * Maps terms data to its DTO by property injection alone, so DTO members with no source of the
 * same name and type keep their defaults.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model {
	internal static class AirWaybillTermsExtensions {
		internal static AirWaybillTermsDto ToDto(this IAirWaybillTermsData dataObject) {
			var dto = new AirWaybillTermsDto();
			dto.InjectFrom(dataObject);
			return dto;
		}
	}
}
