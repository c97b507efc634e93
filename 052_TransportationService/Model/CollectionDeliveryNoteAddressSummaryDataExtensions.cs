/*
 * Maps address summary data to its DTO by property injection alone, so DTO members with no source
 * of the same name and type keep their defaults.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model {
	public static class CollectionDeliveryNoteAddressSummaryDataExtensions {
		public static CollectionDeliveryNoteAddressSummaryDto ToDto(this ICollectionDeliveryNoteAddressSummaryData collectionDeliveryNoteAddressSummaryData) {
			var dto = new CollectionDeliveryNoteAddressSummaryDto();
			dto.InjectFrom(collectionDeliveryNoteAddressSummaryData);
			return dto;
		}
	}
}
