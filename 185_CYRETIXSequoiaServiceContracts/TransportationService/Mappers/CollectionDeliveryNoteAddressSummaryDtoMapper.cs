using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping collection delivery note address summary
    /// </summary>
    public static class CollectionDeliveryNoteAddressSummaryDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static ICollectionDeliveryNoteAddressSummary ToDomain(this CollectionDeliveryNoteAddressSummaryDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICollectionDeliveryNoteAddressSummary>(dto.PrimaryKey);

            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static CollectionDeliveryNoteAddressSummaryDto ToDto(this ICollectionDeliveryNoteAddressSummary domain)
        {
            var dto = new CollectionDeliveryNoteAddressSummaryDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.PrimaryKey = domain.Id;

            return dto;
        }
    }
}
