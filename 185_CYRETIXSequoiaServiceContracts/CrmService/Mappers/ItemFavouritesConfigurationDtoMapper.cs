/*
 * Maps a favourites configuration and its configuration items between DTO and domain entity.
 * Top-level properties are copied by name, and each item is converted through
 * ItemFavouritesConfigurationItemDtoMapper.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    public static class ItemFavouritesConfigurationDtoMapper
    {
        public static IItemFavouritesConfiguration ToDomain(this ItemFavouritesConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the other mappers here, the entity is created without an id taken from the
            // DTO, and ToDto sets no id either.
            var domain = domainEntitiesProvider
                .CreateSequoiaEntity<IItemFavouritesConfiguration>();

            domain.InjectFrom(dto);

            // ConfigurationItems must not be null, because it is enumerated here without a check.
            foreach (var configurationItem in dto.ConfigurationItems)
            {
                domain.ConfigurationItems.Add(configurationItem.ToDomain(domainEntitiesProvider));
            }

            return domain;
        }

        public static ItemFavouritesConfigurationDto ToDto(this IItemFavouritesConfiguration domain)
        {
            var dto = new ItemFavouritesConfigurationDto();
            dto.InjectFrom(domain);

            foreach (var favouriteConfigurationItem in domain.ConfigurationItems)
            {
                dto.ConfigurationItems.Add(favouriteConfigurationItem.ToDto());
            }

            return dto;
        }
    }
}
