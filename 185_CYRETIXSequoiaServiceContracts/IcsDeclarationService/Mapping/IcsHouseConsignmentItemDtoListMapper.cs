using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for list of <see cref="IcsHouseConsignmentItemDto"/> objects.
    /// </summary>
    public static class IcsHouseConsignmentItemDtoListMapper
    {
        /// <summary>
        /// Maps a list of domain <see cref="IIcsHouseConsignmentItem"/> objects to a list of <see cref="IcsHouseConsignmentItemDto"/> public objects.
        /// </summary>
        /// <param name="domainList"></param>
        /// <returns></returns>
        public static List<IcsHouseConsignmentItemDto> ToDto(this List<IIcsHouseConsignmentItem> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<IcsHouseConsignmentItemDto>();
            }

            var publicDtoList = new List<IcsHouseConsignmentItemDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Maps a list of Public <see cref="IcsHouseConsignmentItemDto"/> objects to a list of <see cref="IIcsHouseConsignmentItem"/> domain objects.
        /// </summary>
        /// <param name="publicDtoList">List of Public <see cref="IcsHouseConsignmentItemDto"/> objects to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns>List of <see cref="IIcsHouseConsignmentItem"/> domain objects.</returns>
        public static List<IIcsHouseConsignmentItem> ToDomain(this List<IcsHouseConsignmentItemDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<IIcsHouseConsignmentItem>();
            }

            var domainList = new List<IIcsHouseConsignmentItem>();

            foreach (var publicDtoObject in publicDtoList)
            {
                domainList.Add(publicDtoObject.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
