using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for list of <see cref="IcsHouseConsignmentDto"/> objects.
    /// </summary>
    public static class IcsHouseConsignmentDtoListMapper
    {
        /// <summary>
        /// Maps a list of domain <see cref="IIcsHouseConsignment"/> objects to a list of <see cref="IcsHouseConsignmentDto"/> public objects.
        /// </summary>
        /// <param name="domainList"></param>
        /// <returns></returns>
        public static List<IcsHouseConsignmentDto> ToDto(this List<IIcsHouseConsignment> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<IcsHouseConsignmentDto>();
            }

            var publicDtoList = new List<IcsHouseConsignmentDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Maps a list of Public <see cref="IcsHouseConsignmentDto"/> objects to a list of <see cref="IIcsHouseConsignment"/> domain objects.
        /// </summary>
        /// <param name="publicDtoList">List of Public <see cref="IcsHouseConsignmentDto"/> objects to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns>List of <see cref="IIcsHouseConsignment"/> domain objects.</returns>
        public static List<IIcsHouseConsignment> ToDomain(this List<IcsHouseConsignmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<IIcsHouseConsignment>();
            }

            var domainList = new List<IIcsHouseConsignment>();

            foreach (var publicDtoObject in publicDtoList)
            {
                domainList.Add(publicDtoObject.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
