/*
 * Converts package type lookups between the contract DTO and the domain entity, using
 * ValueInjecter to copy the properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsPackageTypeLookupDtoMapper
    {
        public static ICdsPackageTypeLookup ToDomain(this CdsPackageTypeLookupDto dto,
                                                     IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id before the copy; a null DTO throws
            // on that read.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackageTypeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsPackageTypeLookupDto ToDto(this ICdsPackageTypeLookup domain)
        {
            var resultDto = new CdsPackageTypeLookupDto();
            // The DTO's Id is not assigned separately, so it depends only on what the injection
            // copies.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
