/*
 * Converts whole lists of arrival authorisations between domain entities and Helios DTOs, element
 * by element, passing each item to the single-object mapper in the same namespace so output order
 * matches input order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
    using System.Collections.Generic;
    using System.Linq;

    public static class Ncts5ArrivalAuthorisationHeliosDtoListMapper
    {
        public static List<Ncts5ArrivalAuthorisationHeliosDto> ToHeliosContract(this List<ICtcArrivalAuthorisation> domainList)
        {
            // Null and empty input both give null rather than an empty list, so an empty
            // Authorisations collection comes back as null after mapping.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<Ncts5ArrivalAuthorisationHeliosDto>();

            foreach (var domainObject in domainList)
            {
                // A null element is kept as a null entry, because the item mapper returns null for
                // it.
                publicDtoList.Add(domainObject.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ICtcArrivalAuthorisation> ToDomain(this List<Ncts5ArrivalAuthorisationHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainObjects = new List<ICtcArrivalAuthorisation>();

            foreach (var publicDto in publicDtoList)
            {
                // Every item gets the same provider, so each new entity in the list is created
                // through that one source.
                domainObjects.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainObjects;
        }
    }
}
