/*
 * Converts a single package between DTO and domain form by copying Type, NumberOfPackages, Marks
 * and NumberOfPieces by hand; a null input in either direction gives null. The list mapper calls
 * these methods once per element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityPackageDtoMapper
    {
        public static SafetyAndSecurityPackageDto ToDto(this ISafetyAndSecurityPackage domainObject)
        {
            if (domainObject == null) return null;

            return new SafetyAndSecurityPackageDto
            {
                Type = domainObject.Type, 
                NumberOfPackages = domainObject.NumberOfPackages,
                Marks = domainObject.Marks,
                NumberOfPieces = domainObject.NumberOfPieces
            };
        }

        public static ISafetyAndSecurityPackage ToDomain(this SafetyAndSecurityPackageDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // The entity is created through the provider without an id and then filled from the
            // DTO; any other property keeps whatever value the provider gave it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityPackage>();
            domain.Type = publicDto.Type;
            domain.NumberOfPackages = publicDto.NumberOfPackages;
            domain.Marks = publicDto.Marks;
            domain.NumberOfPieces = publicDto.NumberOfPieces;

            return domain;
        }
    }
}
