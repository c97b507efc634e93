/*
 * Converts between CrmAccountNoteDto and the ICrmAccountNote domain entity with name-and-type
 * property injection.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class CrmAccountNoteDtoMapper
    {
        public static ICrmAccountNote ToDomain(this CrmAccountNoteDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id is given to the provider at creation. After that, only properties that
            // match by name and type are copied.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmAccountNote>(dto.CrmAccountNoteId);
            entity.InjectFrom(dto);

            return entity;
        }

        public static CrmAccountNoteDto ToDto(this ICrmAccountNote domain)
        {
            var dto = new CrmAccountNoteDto();
            dto.InjectFrom(domain);
            // Copies the domain Id onto the DTO key, which injection does not match by name.
            dto.CrmAccountNoteId = domain.Id;
            return dto;
        }
    }
}
