/*
 * Converts lists of supporting documents between domain entities and Ncts5 contract DTOs by
 * sending each element through Ncts5SupportingDocumentHeliosDtoMapper. Null or empty lists map to
 * null in both directions, and non-empty lists keep their length and order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5SupportingDocumentHeliosDtoListMapper
    {
        public static List<Ncts5SupportingDocumentHeliosDto> ToHeliosContract(this List<ICtcSupportingDocument> domainList)
        {
            // This makes null and empty indistinguishable to the caller after mapping.
            if (domainList == null || !domainList.Any())
                return null;

            var publicApiDtoList = new List<Ncts5SupportingDocumentHeliosDto>();

            foreach (ICtcSupportingDocument domainObject in domainList)
            {
                // A null element is kept as a null entry, because the item mapper returns null for
                // it.
                publicApiDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicApiDtoList;
        }

        public static List<ICtcSupportingDocument> ToDomain(this List<Ncts5SupportingDocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return null;

            var domainList = new List<ICtcSupportingDocument>();

            foreach (Ncts5SupportingDocumentHeliosDto dto in publicDtoList)
            {
                // The same provider is passed to every element, and a null DTO does not use it.
                domainList.Add(dto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
