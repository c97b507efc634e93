/*
 * Converts an authorisation holder between its DTO and its domain entity in both directions,
 * copying same-named properties with ValueInjecter and carrying the record id separately each way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsAuthorisationHolderDtoMapper
    {
        public static ICdsAuthorisationHolder ToDomain(this CdsAuthorisationHolderDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The domain type is an interface, so the provider builds the instance, keyed by the
            // DTO's id, before properties are copied in.
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>(dto.CdsAuthorisationHolderId);
            target.InjectFrom(dto);
            return target;
        }

        public static CdsAuthorisationHolderDto ToDto(this ICdsAuthorisationHolder domain)
        {
            var target = new CdsAuthorisationHolderDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsAuthorisationHolder.Id - map manually. 
            target.CdsAuthorisationHolderId = domain.Id;
            return target;
        }
    }
}
