/*
 * Maps a regulated agent between DTO and domain form, including its parent entity and its
 * regulated entity category. Flat properties are injected first, and then each nested value is
 * converted separately when present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class RegulatedAgentDtoMapper
    {
        public static IRegulatedAgent ToDomain(this RegulatedAgentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IRegulatedAgent>(dto.RegulatedAgentId);
            domain.InjectFrom(dto);
            // A null parent is skipped, leaving Parent as it stood after creation and injection.
            if (dto.Parent != null)
            {
                // The cast requires the converted parent to implement ISequoiaEntity; otherwise
                // InvalidCastException is thrown.
                domain.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }

            if (dto.RegulatedEntityCategory != null)
            {
                // The category goes through its own mapper and replaces anything injection placed
                // there.
                domain.RegulatedEntityCategory = dto.RegulatedEntityCategory.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static RegulatedAgentDto ToDto(this IRegulatedAgent domain)
        {
            var dto = new RegulatedAgentDto();
            dto.InjectFrom(domain);
            dto.RegulatedAgentId = domain.Id;
            // The parent is written only when it implements IEntityIdentifier; a parent of any
            // other type, or none, leaves dto.Parent unset.
            var entityIdentifier = domain.Parent as IEntityIdentifier;
            if (entityIdentifier != null)
            {
                dto.Parent = entityIdentifier.ToDto();
            }

            if (domain.RegulatedEntityCategory != null)
            {
                dto.RegulatedEntityCategory = domain.RegulatedEntityCategory.ToDto();
            }

            return dto;
        }
    }
}
