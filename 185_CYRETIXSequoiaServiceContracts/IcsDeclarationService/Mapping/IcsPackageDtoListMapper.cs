using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for list of <see cref="IcsPackageDto"/> objects.
    /// </summary>
    public static class IcsPackageDtoListMapper
    {
        /// <summary>
        /// Maps a list of domain <see cref="IIcsPackage"/> objects to a list of <see cref="IcsPackageDto"/> public objects.
        /// </summary>
        /// <param name="domainList"></param>
        /// <returns></returns>
        public static List<IcsPackageDto> ToDto(this List<IIcsPackage> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<IcsPackageDto>();
            }

            var publicDtoList = new List<IcsPackageDto>();

            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Maps a list of Public <see cref="IcsPackageDto"/> objects to a list of <see cref="IIcsPackage"/> domain objects.
        /// </summary>
        /// <param name="publicDtoList">List of Public <see cref="IcsPackageDto"/> objects to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns>List of <see cref="IIcsPackage"/> domain objects.</returns>
        public static List<IIcsPackage> ToDomain(this List<IcsPackageDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<IIcsPackage>();
            }

            var domainList = new List<IIcsPackage>();

            foreach (var publicDtoObject in publicDtoList)
            {
                domainList.Add(publicDtoObject.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
