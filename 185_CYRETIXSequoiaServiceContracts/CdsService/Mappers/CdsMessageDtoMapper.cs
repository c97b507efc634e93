/*
 * Maps a CDS message between DTO and domain entity. Scalar properties are injected. The optional
 * Notification and Request objects are then converted through their own mapper extensions, so one
 * call handles the message and both parts. Each part is converted only when present, so a missing
 * part stays at its default on the target.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsMessageDtoMapper
    {
        public static ICdsMessage ToDomain(this CdsMessageDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessage>(dto.CdsMessageId);

            domain.InjectFrom(dto);

            // A null Notification is skipped, leaving the property as the provider created it. A
            // present one is built with the same provider, so its id comes from its own DTO.
            if (dto.Notification != null)
            {
                domain.Notification = dto.Notification.ToDomain(domainEntitiesProvider);
            }
            
            if (dto.Request != null)
            {
                domain.Request = dto.Request.ToDomain(domainEntitiesProvider);
            }
            
            return domain;
        }

        public static CdsMessageDto ToDto(this ICdsMessage domain)
        {
            var dto = new CdsMessageDto();

            dto.InjectFrom(domain);

            dto.CdsMessageId = domain.Id;

            // The same null rule applies on the way out: a missing Notification or Request keeps
            // the new DTO's default value.
            if (domain.Notification != null)
            {
                dto.Notification = domain.Notification.ToDto();
            }
            
            if (domain.Request != null)
            {
                dto.Request = domain.Request.ToDto();
            }
            
            return dto;
        }
    }
}
