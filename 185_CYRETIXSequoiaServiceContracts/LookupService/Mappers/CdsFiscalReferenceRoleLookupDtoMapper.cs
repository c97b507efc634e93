/*
 * Maps fiscal reference role lookups between the service DTO and the domain entity in both
 * directions, copying the properties that match by name and type through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsFiscalReferenceRoleLookupDtoMapper
    {
        public static ICdsFiscalReferenceRoleLookup ToDomain(this CdsFiscalReferenceRoleLookupDto dto,
                                                             IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created by the provider with the DTO's Id before the injection.
            // Passing a null DTO throws here.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReferenceRoleLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsFiscalReferenceRoleLookupDto ToDto(this ICdsFiscalReferenceRoleLookup domain)
        {
            var resultDto = new CdsFiscalReferenceRoleLookupDto();
            resultDto.InjectFrom(domain);
            // Assigned after InjectFrom so that the DTO's Id always matches the domain entity's
            // Id.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
