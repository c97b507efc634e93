/*
 * Converts waybill texts between domain, data and DTO shapes by property injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model {
	internal static class AirWaybillTextExtensions {
		internal static AirWaybillTextDto ToDto(this IAirWaybillTextData dataObject) {
			var dto = new AirWaybillTextDto();
			dto.InjectFrom(dataObject);
			return dto;
		}

		internal static IAirWaybillTextData ToData(this IAirWaybillText domain) {
			var data = new AirWaybillTextData();
			data.InjectFrom(domain);
			// The domain exposes its key as Id, which injection cannot match to AirWaybillTextId,
			// so the key is copied by hand.
			data.AirWaybillTextId = domain.Id;
			return data;
		}
	}
}
