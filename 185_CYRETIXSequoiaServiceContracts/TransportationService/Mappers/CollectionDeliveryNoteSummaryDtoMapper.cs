using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// A mapper that translates a CollectionDeliveryNoteSummaryDto to a CollectionDeliveryNoteSummary and vice versa.
    /// </summary>
    public static class CollectionDeliveryNoteSummaryDtoMapper
    {
        /// <summary>
        /// Maps a CollectionDeliveryNoteSummaryDto to a CollectionDeliveryNoteSummary.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>ICollectionDeliveryNoteSummary.</returns>
        public static ICollectionDeliveryNoteSummary ToDomain(
            this CollectionDeliveryNoteSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<ICollectionDeliveryNoteSummary>(dto.CollectionDeliveryNoteIdentifier.EntityId);

            ret.InjectFrom(dto);

            ret.CollectionDeliveryNoteIdentifier = dto.CollectionDeliveryNoteIdentifier.ToDomain(domainEntitiesProvider);

            return ret;
        }

        /// <summary>
        /// Maps a CollectionDeliveryNoteSummary to a CollectionDeliveryNoteSummaryDto.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>CollectionDeliveryNoteSummaryDto.</returns>
        public static CollectionDeliveryNoteSummaryDto ToDto(this ICollectionDeliveryNoteSummary domain)
        {
            var ret = new CollectionDeliveryNoteSummaryDto();

            ret.InjectFrom(domain);

            ret.CollectionDeliveryNoteIdentifier = domain.CollectionDeliveryNoteIdentifier.ToDto();

            return ret;
        }
    }
}
