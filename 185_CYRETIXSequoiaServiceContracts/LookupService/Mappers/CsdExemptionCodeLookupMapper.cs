/*
 * Converts CSD exemption code lookups between DTO and domain entity, creating the entity through
 * the entities provider and copying same-named properties with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CsdExemptionCodeLookupMapper
    {
        /// <summary>
        /// The DTO is filled by injection alone, so only properties matching by name and type are
        /// carried over.
        /// </summary>
        public static CsdExemptionCodeLookupDto  ToDto(this ICsdExemptionCodeLookup domainObject)
        {
            var result = new CsdExemptionCodeLookupDto();

            result.InjectFrom(domainObject);
            return result;
        }

        public static ICsdExemptionCodeLookup ToDomain(this CsdExemptionCodeLookupDto dto,  IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity for dto.Id, and InjectFrom then copies the DTO's
            // matching properties onto it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICsdExemptionCodeLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

    }
}
