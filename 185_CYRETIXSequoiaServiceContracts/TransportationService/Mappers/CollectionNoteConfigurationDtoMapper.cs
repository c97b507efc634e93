using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping collection note configuration results
    /// </summary>
    public static class CollectionNoteConfigurationDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static ICollectionNoteConfiguration ToDomain(this CollectionNoteConfigurationDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICollectionNoteConfiguration>(dto.CollectionNoteConfigurationId);

            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static CollectionNoteConfigurationDto ToDto(this ICollectionNoteConfiguration domain)
        {
            var dto = new CollectionNoteConfigurationDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.CollectionNoteConfigurationId = domain.Id;

            return dto;
        }
    }
}
