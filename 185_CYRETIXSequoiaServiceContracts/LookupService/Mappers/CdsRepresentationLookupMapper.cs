/*
 * Maps representation lookups both ways between the service DTO and the domain entity, using
 * ValueInjecter for the properties that match by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsRepresentationLookupMapper
    {
        public static ICdsRepresentationLookup ToDomain(this CdsRepresentationLookupDto dto,
                                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider with the DTO's Id before any values are injected.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsRepresentationLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsRepresentationLookupDto ToDto(this ICdsRepresentationLookup domain)
        {
            var resultDto = new CdsRepresentationLookupDto();
            resultDto.InjectFrom(domain);
            // Set last, so the domain's Id overrides anything InjectFrom wrote to the DTO.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
