/*
 * Converts declaration status lookups for this declaration type between DTO and domain entity.
 * Each status has a code, a description and three flags, CanSend, CanDelete and
 * ShouldPublishStatusUpdatedEvent, which both methods copy unchanged.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecurityDeclarationStatusLookupDtoMapper
    {
        public static ISafetyAndSecurityDeclarationStatusLookup ToDomain(this SafetyAndSecurityDeclarationStatusLookupDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created by the provider under the DTO's id; the flags are then set one
            // by one, so a flag not listed here keeps the entity's own value.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationStatusLookup>(dto.SafetyAndSecurityDeclarationStatusLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.CanSend = dto.CanSend;
            domain.CanDelete = dto.CanDelete;
            domain.ShouldPublishStatusUpdatedEvent = dto.ShouldPublishStatusUpdatedEvent;

            return domain;
        }

        public static SafetyAndSecurityDeclarationStatusLookupDto ToDto(this ISafetyAndSecurityDeclarationStatusLookup domain)
        {
            return new SafetyAndSecurityDeclarationStatusLookupDto
            {
                SafetyAndSecurityDeclarationStatusLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                CanSend = domain.CanSend,
                CanDelete = domain.CanDelete,
                ShouldPublishStatusUpdatedEvent = domain.ShouldPublishStatusUpdatedEvent
            };
        }
    }
}
