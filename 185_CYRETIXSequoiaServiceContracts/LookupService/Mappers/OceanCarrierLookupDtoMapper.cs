/*
 * Maps ocean carrier lookups from the domain interface to the DTO and back through ValueInjecter's
 * property matching by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class OceanCarrierLookupDtoMapper
    {
        public static OceanCarrierLookupDto ToDto(this IOceanCarrierLookup domain)
        {
            var ret = new OceanCarrierLookupDto();
            ret.InjectFrom(domain);
            // Placed after InjectFrom so the domain Id overrides whatever injection left in the
            // DTO's Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static IOceanCarrierLookup ToDomain(this OceanCarrierLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO throws on this Id read. Otherwise the provider's entity receives the
            // DTO's matching values next.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IOceanCarrierLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
