/*
 * Converts seal lists between List<ICtcSeal> and List<Ncts5SealHeliosDto>, sending each element
 * through Ncts5SealHeliosDtoMapper and returning a newly built list in the same order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5SealHeliosDtoListMapper
    {
        public static List<Ncts5SealHeliosDto> ToHeliosContract(this List<ICtcSeal> domainList)
        {
            // A null or empty list returns null; with two seals, the result is a new two-element
            // list in the same order.
            if (domainList == null || domainList.Any() == false)
            {
                return null;
            }

            var publicDtoList = new List<Ncts5SealHeliosDto>();

            foreach (var domainObject in domainList)
            {
                // The result is a fresh list, so adding to or removing from it does not change
                // domainList itself.
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcSeal> ToDomain(this List<Ncts5SealHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || publicDtoList.Any() == false)
            {
                return null;
            }

            List<ICtcSeal> domainList = new List<ICtcSeal>();

            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
