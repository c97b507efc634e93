/*
 * Converts whole lists of functional errors between the domain interface and the Helios DTO in
 * both directions. Each element is handed to the single-item mapper, and the result keeps the
 * order and count of the input. A null list and an empty list both come back as null, so a caller
 * never gets an empty list from here.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
    /// <summary>
    /// Helper mapper class that maps a list of <see cref="ICtcFunctionalError" />
    /// to a list of <see cref="Ncts5FunctionalErrorHeliosDto" />
    /// </summary>
    public static class Ncts5FunctionalErrorHeliosDtoListMapper
    {
        public static List<Ncts5FunctionalErrorHeliosDto> ToHeliosContract(this List<ICtcFunctionalError> domainList)
        {
            // An empty list is treated like null. For example, a domain list with zero errors maps
            // to null, not to an empty DTO list.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosDtoList = new List<Ncts5FunctionalErrorHeliosDto>();
            foreach (var domainObject in domainList)
            {
                // A null element is passed on and comes back as null. So an input of [error, null]
                // yields two entries, and the second is null.
                heliosDtoList.Add(domainObject.ToHeliosContract());
            }

            return heliosDtoList;
        }

        public static List<ICtcFunctionalError> ToDomain(this List<Ncts5FunctionalErrorHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var ctcFunctionalErrorList = new List<ICtcFunctionalError>();
            foreach (var publicDto in publicDtoList)
            {
                // Every element gets the same provider. When the list is null or empty, the
                // provider is never used.
                ctcFunctionalErrorList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return ctcFunctionalErrorList;
        }
    }
}
