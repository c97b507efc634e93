using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsFunctionalErrorHeliosDtoListMapper
    {
        /// <summary>
        /// Converts a public dto functional error list object to a domain
        /// functional error list object to be used by the declaration business layer
        /// <param name="publicDtoList">The public dto functional error object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain list of <see cref="IIcsFunctionalError"/></returns>
        /// </summary>
        public static List<IIcsFunctionalError> ToDomain(this List<IcsFunctionalErrorHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainObjectList = new List<IIcsFunctionalError>();
            foreach (var IcsFunctionalErrorHeliosDto in publicDtoList)
            {
                domainObjectList.Add(IcsFunctionalErrorHeliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
