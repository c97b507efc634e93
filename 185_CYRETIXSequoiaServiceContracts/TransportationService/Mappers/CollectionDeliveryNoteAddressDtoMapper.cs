using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping collection delivery note address results
    /// </summary>
    public static class CollectionDeliveryNoteAddressDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static ICollectionDeliveryNoteAddress ToDomain(this CollectionDeliveryNoteAddressDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICollectionDeliveryNoteAddress>(dto.PrimaryKey);

            domain.InjectFrom(dto);

            if (dto.Country != null)
            {
                domain.Country = dto.Country.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static CollectionDeliveryNoteAddressDto ToDto(this ICollectionDeliveryNoteAddress domain)
        {
            var dto = new CollectionDeliveryNoteAddressDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.PrimaryKey = domain.Id;

            if (domain.Country != null)
            {
                dto.Country = domain.Country.ToDto();
            }

            return dto;
        }
    }
}
