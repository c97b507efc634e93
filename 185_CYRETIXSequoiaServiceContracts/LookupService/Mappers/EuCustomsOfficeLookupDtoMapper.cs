/*
 * Moves EU customs office lookups between the domain interface and the DTO in both directions,
 * letting ValueInjecter copy each property whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class EuCustomsOfficeLookupDtoMapper
    {
        public static EuCustomsOfficeLookupDto ToDto(this IEuCustomsOfficeLookup domain)
        {
            var ret = new EuCustomsOfficeLookupDto();
            ret.InjectFrom(domain);
            // Set last so the DTO's Id mirrors the domain Id regardless of injection.
            ret.Id = domain.Id;
            return ret;
        }

        public static IEuCustomsOfficeLookup ToDomain(this EuCustomsOfficeLookupDto euCustomsOfficeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity starts from the provider under the DTO's Id. Injection then copies the
            // DTO's matching properties over it, so they replace whatever the provider set.
            var euCustomsOfficeLookup = domainEntitiesProvider.CreateSequoiaEntity<IEuCustomsOfficeLookup>(euCustomsOfficeLookupDto.Id);
            euCustomsOfficeLookup.InjectFrom(euCustomsOfficeLookupDto);
            return euCustomsOfficeLookup;
        }
    }
}
