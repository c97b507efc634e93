/*
 * Converts CRM favourites-configuration items between DTO and domain entity in both directions,
 * copying same-named properties with ValueInjecter and handling the differently named id
 * explicitly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    public static class ItemFavouritesConfigurationItemDtoMapper
    {
        public static IItemFavouritesConfigurationItem ToDomain(this ItemFavouritesConfigurationItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity from the DTO's id; InjectFrom then fills the
            // remaining same-named properties.
            var domain = domainEntitiesProvider
                .CreateSequoiaEntity<IItemFavouritesConfigurationItem>(dto.ItemFavouritesConfigurationItemId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static ItemFavouritesConfigurationItemDto ToDto(this IItemFavouritesConfigurationItem domain)
        {
            var dto = new ItemFavouritesConfigurationItemDto();

            dto.InjectFrom(domain);

            // Name-based injection cannot map Id to this differently named property, so it is
            // assigned by hand.
            dto.ItemFavouritesConfigurationItemId = domain.Id;

            return dto;
        }
    }
}
