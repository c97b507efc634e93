/*
 * Maps whole lists of house consignments in both directions by calling
 * Ncts5HouseConsignmentHeliosDtoMapper once per element, keeping the input order and length. A
 * null or empty input list gives null rather than an empty list, so an empty list does not survive
 * a round trip.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseConsignmentHeliosDtoListMapper
    {
        public static System.Collections.Generic.List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto> ToHeliosContract(this List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment> domainList)
        {
            // Any() makes an empty list count the same as null: an empty list in returns null, not
            // an empty list.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto>();

            foreach (var domainObject in domainList)
            {
                // A null element is passed through; the element mapper returns null for it, so [a,
                // null, b] becomes a three-entry list with null in the middle.
                publicDtoList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDtoMapper.ToHeliosContract(domainObject));
            }

            return publicDtoList;            
        }

        public static System.Collections.Generic.List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment> ToDomain(this List<CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDto> publicDtoList, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignment>();

            foreach (var publicDto in publicDtoList)
            {
                // The same provider is passed for every element, and the element mapper passes it
                // on to its nested mappers.
                domainList.Add(CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseConsignmentHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }

            return domainList;            
        }
    }
}
