/*
 * Converts collection note configurations between the service DTO and the domain entity in both
 * directions. ValueInjecter copies the properties whose names and types match, and the identifier
 * is set by hand because the two sides name it differently.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class CollectionNoteConfigurationDtoMapper
    {
        public static ICollectionNoteConfiguration ToDomain(this CollectionNoteConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's key is handed to the provider when the entity is created, so injection
            // never has to copy it.
            var collectionNoteConfiguration = domainEntitiesProvider.CreateSequoiaEntity<ICollectionNoteConfiguration>(dto.CollectionNoteConfigurationId);
            collectionNoteConfiguration.InjectFrom(dto);
            return collectionNoteConfiguration;
        }

        public static CollectionNoteConfigurationDto ToDto(this ICollectionNoteConfiguration domain)
        {
            var dto = new CollectionNoteConfigurationDto();
            dto.InjectFrom(domain);
            // Name-based injection cannot pair Id with CollectionNoteConfigurationId, so the key
            // is copied after injection.
            dto.CollectionNoteConfigurationId = domain.Id;
            return dto;
        }
    }
}
