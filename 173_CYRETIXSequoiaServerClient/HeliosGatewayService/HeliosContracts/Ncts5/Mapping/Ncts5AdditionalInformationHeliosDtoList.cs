/*
 * Maps whole lists of additional-information entries in both directions. Each element goes through
 * Ncts5AdditionalInformationHeliosDtoMapper in order, so output positions match input positions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5AdditionalInformationHeliosDtoListMapper {
        public static List<Ncts5AdditionalInformationHeliosDto> ToHeliosContract(this List<ICtcAdditionalInformation> domainList) {
            // Both null and empty input return null rather than an empty list, so an empty list
            // does not survive a round trip. A null element is kept as a null entry, because the
            // element mapper returns null for it.
            if (domainList == null || !domainList.Any()) {
                return null;
            }
            var heliosDtoList = new List<Ncts5AdditionalInformationHeliosDto>();
            foreach (var domainObject in domainList) {
                heliosDtoList.Add(Ncts5AdditionalInformationHeliosDtoMapper.ToHeliosContract(domainObject));
            }
            return heliosDtoList;
        }

        public static List<ICtcAdditionalInformation> ToDomain(this List<Ncts5AdditionalInformationHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }
            var domainList = new List<ICtcAdditionalInformation>();
            foreach (var publicDto in publicDtoList) {
                // The same provider is passed to every element, so all domain entities in the list
                // are created through it.
                domainList.Add(Ncts5AdditionalInformationHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
