/*
 * Converts lists of document requests between the domain IIcsResponseIE3Q02DocumentRequest type
 * and the Helios DTO in both directions. Each element is delegated to the single-item mapper, and
 * input order is kept. A null or empty list returns null, never an empty list, so callers must
 * treat null as meaning no entries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using Dto.Ics;

    using Sequoia.Common.Domain.Entities.Ics;
    using Sequoia.Common.Domain.Factories;

    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides 'Document Request' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDtoListMapper
    {
        public static List<IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto> ToHeliosContract(this List<IIcsResponseIE3Q02DocumentRequest> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosList = new List<IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto>();

            foreach (var domainIE3Q02 in domainList)
            {
                heliosList.Add(domainIE3Q02.ToHeliosContract());
            }

            return heliosList;
        }

        public static List<IIcsResponseIE3Q02DocumentRequest> ToDomain(
            this List<IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto> publicDtoList,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<IIcsResponseIE3Q02DocumentRequest>();

            foreach (var publicDto in publicDtoList)
            {
                // Every result is added, null included: a DTO list [x, null] yields a domain list
                // of two items whose second is null.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
