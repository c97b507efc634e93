namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using System.ServiceModel;
    using Omu.ValueInjecter;

    public static class NctsDeclarationPackageDtoMapper
    {
        public static INctsDeclarationPackage ToDomain(this NctsDeclarationPackageDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var resultDto = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPackage>(dto.NctsDeclarationPackageId);
            resultDto.InjectFrom(dto);

            // Converted only when present. A null leaves the provider-created entity's PackageKind
            // as it was, because injection cannot copy the differently typed value.
            if (dto.PackageKind != null)
            {
                resultDto.PackageKind = dto.PackageKind.ToDomain(domainEntitiesProvider);
            }
            return resultDto;
        }

        public static NctsDeclarationPackageDto ToDto(this INctsDeclarationPackage domain)
        {
            var dto = new NctsDeclarationPackageDto();
            dto.InjectFrom(domain);
            // Set after injection, because the entity's Id does not match the DTO's key name and
            // would not be copied.
            dto.NctsDeclarationPackageId = domain.Id;
            if (domain.PackageKind != null)
            {
                dto.PackageKind = domain.PackageKind.ToDto();
            }
            return dto;
        }
    }
}
