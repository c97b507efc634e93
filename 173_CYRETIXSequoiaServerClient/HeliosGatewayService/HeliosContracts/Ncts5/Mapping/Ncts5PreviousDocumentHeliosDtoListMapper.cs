/*
 * Converts lists of previous documents between domain entities and Ncts5 contract DTOs, delegating
 * each element to Ncts5PreviousDocumentHeliosDtoMapper. Both directions return null for a null or
 * empty list and otherwise a new list of the same length and order.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5PreviousDocumentHeliosDtoListMapper
    {
        public static List<Ncts5PreviousDocumentHeliosDto> ToHeliosContract(this List<ICtcPreviousDocument> domainList)
        {
            // Null and empty input are treated alike, and both give null.
            if (domainList == null || !domainList.Any())
                return null;

            var publicApiDtoList = new List<Ncts5PreviousDocumentHeliosDto>();

            foreach (ICtcPreviousDocument previousDocument in domainList)
            {
                // Null elements come back from the item mapper as null and stay in place in the
                // result.
                publicApiDtoList.Add(previousDocument.ToHeliosContract());
            }

            return publicApiDtoList;
        }

        public static List<ICtcPreviousDocument> ToDomain(this List<Ncts5PreviousDocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
                return null;

            var domainList = new List<ICtcPreviousDocument>();

            foreach (Ncts5PreviousDocumentHeliosDto previousDocumentDto in publicDtoList)
            {
                // Every DTO element is handed the same provider, and a null DTO adds a null entry
                // without using it.
                domainList.Add(previousDocumentDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
