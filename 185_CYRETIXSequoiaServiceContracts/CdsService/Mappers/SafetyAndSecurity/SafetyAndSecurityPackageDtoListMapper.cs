using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityPackageDtoListMapper
    {
        public static List<SafetyAndSecurityPackageDto> ToDto(this List<ISafetyAndSecurityPackage> domainList)
        {
            var dtoList = new List<SafetyAndSecurityPackageDto>();

            if (domainList == null || !domainList.Any()) return dtoList;

            foreach (var domain in domainList)
            {
                // Resolves to the single-package ToDto, which returns null for a null element, so
                // a null entry stays null at the same position.
                dtoList.Add(domain.ToDto());
            }

            return dtoList;
        }

        public static List<ISafetyAndSecurityPackage> ToDomain(this List<SafetyAndSecurityPackageDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainList = new List<ISafetyAndSecurityPackage>();

            if (publicDtoList == null || !publicDtoList.Any()) return domainList;

            foreach (var publicDto in publicDtoList)
            {
                // The same provider is passed to every element, so all packages are created by it.
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}
