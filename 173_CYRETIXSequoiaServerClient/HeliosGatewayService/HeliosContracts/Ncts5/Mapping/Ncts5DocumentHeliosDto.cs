/*
 * Maps lists of documents between ICtcDocument and Ncts5DocumentHeliosDto in both directions. Each
 * element is handed, in order, to Ncts5DocumentHeliosDtoMapper, and the results are collected into
 * a new list.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5DocumentHeliosDtoListMapper {
        public static List<Ncts5DocumentHeliosDto> ToHeliosContract(this List<ICtcDocument> domainList) {
            // A null or empty list returns null, so callers must expect null instead of an empty
            // list.
            if (domainList == null || !domainList.Any()) {
                return null;
            }
            var heliosDtoList = new List<Ncts5DocumentHeliosDto>();
            // The output length always equals the input length, because every element, null or
            // not, adds exactly one entry.
            foreach (var domainObject in domainList) {
                heliosDtoList.Add(Ncts5DocumentHeliosDtoMapper.ToHeliosContract(domainObject));
            }
            return heliosDtoList;
        }

        public static List<ICtcDocument> ToDomain(this List<Ncts5DocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }
            var domainList = new List<ICtcDocument>();
            // domainEntitiesProvider is forwarded unchanged to every element conversion.
            foreach (var publicDto in publicDtoList) {
                domainList.Add(Ncts5DocumentHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
