/*
 * Converts declaration status lookups between the contract DTO and the domain entity. Besides Code
 * and Description, each status carries four flags: CanSend, CanDelete and two publish switches,
 * one for toast notifications and one for status-updated events. Both methods copy all four flags
 * along with the id.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsDeclarationStatusLookupDtoMapper
    {
        public static IIcsDeclarationStatusLookup ToDomain(this IcsDeclarationStatusLookupDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationStatusLookup>(dto.IcsDeclarationStatusLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            // The flags are copied one to one; a flag left out here would not reach the domain
            // entity from the DTO.
            domain.CanSend = dto.CanSend;
            domain.CanDelete = dto.CanDelete;
            domain.ShouldPublishToastNotification = dto.ShouldPublishToastNotification;
            domain.ShouldPublishStatusUpdatedEvent = dto.ShouldPublishStatusUpdatedEvent;

            return domain;
        }

        public static IcsDeclarationStatusLookupDto ToDto(this IIcsDeclarationStatusLookup domain)
        {
            return new IcsDeclarationStatusLookupDto
            {
                IcsDeclarationStatusLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                CanSend = domain.CanSend,
                CanDelete = domain.CanDelete,
                ShouldPublishToastNotification = domain.ShouldPublishToastNotification,
                ShouldPublishStatusUpdatedEvent = domain.ShouldPublishStatusUpdatedEvent
            };
        }
    }
}
