using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class PackageKindLookupDtoMapper
    {
        public static IPackageKindLookup ToDomain(this PackageKindLookupDto packageKindLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IPackageKindLookup>(packageKindLookupDto.Id);

            sequoiaEntity.InjectFrom(packageKindLookupDto);

            return sequoiaEntity;
        }
           
        public static PackageKindLookupDto ToDto(this IPackageKindLookup domain)
        {
            var dto = new PackageKindLookupDto();

            dto.InjectFrom(domain);
            // Set last, so the returned DTO's Id is always the domain entity's Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
