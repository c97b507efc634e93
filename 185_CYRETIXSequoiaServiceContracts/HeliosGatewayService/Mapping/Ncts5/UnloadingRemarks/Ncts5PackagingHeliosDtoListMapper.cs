/*
 * Turns lists of ICtcPackaging into lists of Ncts5PackagingHeliosDto and back, handing every
 * element to Ncts5PackagingHeliosDtoMapper in a single forward pass so that order and count are
 * kept.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5PackagingHeliosDtoListMapper
    {
        public static List<Ncts5PackagingHeliosDto> ToHeliosContract(this List<ICtcPackaging> domainList)
        {
            // Null and empty input both give null; for example, an entity list with zero
            // packagings is sent as null, not as an empty list.
            if (domainList == null || domainList.Any() == false)
            {
                return null;
            }

            var publicDtoList = new List<Ncts5PackagingHeliosDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcPackaging> ToDomain(this List<Ncts5PackagingHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || publicDtoList.Any() == false)
            {
                return null;
            }

            List<ICtcPackaging> domainList = new List<ICtcPackaging>();

            foreach (var publicDto in publicDtoList)
            {
                // The same provider instance is passed to every element, so all created entities
                // come from one source.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
