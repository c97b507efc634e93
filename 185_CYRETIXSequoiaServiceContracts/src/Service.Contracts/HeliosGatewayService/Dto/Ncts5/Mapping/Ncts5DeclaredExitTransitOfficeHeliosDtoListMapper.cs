/*
 * Converts lists of declared exit transit offices between the domain interface and the gateway
 * DTO, in input order, with the single-item mapper in
 * Ncts5DeclaredExitTransitOfficeHeliosDtoMapper. Outbound, a null or empty list becomes null;
 * inbound, it becomes a new empty list, so the inbound side never returns null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5DeclaredExitTransitOfficeHeliosDtoListMapper
    {
        public static List<Ncts5DeclaredExitTransitOfficeHeliosDto> ToHeliosContract(this List<ICtcDeclaredExitTransitOffice> domainList)
        {
            // Zero offices are sent as null, not as an empty list, and a null element stays as a
            // null entry.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }
            var result = new List<Ncts5DeclaredExitTransitOfficeHeliosDto>();
            foreach (var domainObject in domainList)
            {
                result.Add(domainObject.ToHeliosContract());
            }
            return result;
        }

        public static List<ICtcDeclaredExitTransitOffice> ToDomain(this List<Ncts5DeclaredExitTransitOfficeHeliosDto> publicDtoList,
                                                                   IDomainEntitiesProvider                            domainEntitiesProvider)
        {
            var result = new List<ICtcDeclaredExitTransitOffice>();
            // For example, a null or zero-length DTO list returns the empty result; a list [d,
            // null] returns [office, blank office], because the single-item mapper builds an
            // entity before it checks for null.
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return result;
            }

            foreach (var publicDto in publicDtoList)
            {
                result.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return result;
        }
    }
}
