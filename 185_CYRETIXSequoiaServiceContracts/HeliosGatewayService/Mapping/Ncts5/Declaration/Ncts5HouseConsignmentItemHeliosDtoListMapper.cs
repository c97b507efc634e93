/*
 * Maps lists of house consignment goods items in both directions, one
 * Ncts5HouseConsignmentItemHeliosDtoMapper call per element, in the input order. Null and empty
 * lists both come back as null, so a caller that needs an empty collection has to create it
 * itself.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseConsignmentItemHeliosDtoListMapper
    {
        public static System.Collections.Generic.List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto> ToHeliosContract(this List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem> domainList)
        {
            // Emptiness is checked with Any(): a zero-length list returns null just like a missing
            // one.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto>();

            foreach (var domainObject in domainList)
            {
                // Null elements are not skipped; the element mapper turns each into a null entry,
                // keeping the output count equal to the input count.
                publicDtoList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDtoMapper.ToHeliosContract(domainObject));
            }

            return publicDtoList;            
        }

        public static System.Collections.Generic.List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem> ToDomain(this List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto> publicDtoList, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem>();

            foreach (var publicDto in publicDtoList)
            {
                // Every item receives the caller's provider, which the item mapper also passes on
                // to its nested mappers.
                domainList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }

            return domainList;            
        }
    }
}
