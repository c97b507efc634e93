using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    /// <summary>
    /// Provides mapping from <see cref="Dto.QuanebexInventoryDto"/> to <see cref="IQuanebexInventory"/> and vice versa.
    /// </summary>
    public static class QuanebexInventoryDtoMapper
    {
        /// <summary>
        /// Converts the DTO to the required domain model.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider available in the context it is being used.</param>
        /// <returns>The associated domain object.</returns>
        public static IQuanebexInventory ToDomain(this QuanebexInventoryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>(dto.QuanebexInventoryId);

            domainObject.InjectFrom(dto);
            domainObject.Id = dto.QuanebexInventoryId;

            if (dto.SubordinateRecords != null)
            {
                var _subordinateRecordsCopy = dto.SubordinateRecords.Select((x) => x).ToList();
                _subordinateRecordsCopy.ForEach(subordinateRecord => domainObject.SubordinateRecords.Add(subordinateRecord.ToDomain(domainEntitiesProvider)));
            }

            if( dto.PreviousShed != null )
                domainObject.PreviousShed = dto.PreviousShed.ToDomain(domainEntitiesProvider);

            if (dto.CommunityHandlingCodes != null)
            {
                domainObject.CommunityHandlingCodes = new List<string>();
                foreach (var communityCode in dto.CommunityHandlingCodes)
                    domainObject.CommunityHandlingCodes.Add(communityCode);
            }

            return domainObject;
        }

        /// <summary>
        /// Converts the domain model to its corresponding DTO.
        /// </summary>
        /// <param name="domainObject">The domain object.</param>
        /// <returns>The associated DTO.</returns>
        public static QuanebexInventoryDto ToDto(this IQuanebexInventory domainObject)
        {
            var dto = new QuanebexInventoryDto();

            dto.InjectFrom(domainObject);
            dto.QuanebexInventoryId = domainObject.Id;

            domainObject.SubordinateRecords.ToList().ForEach(subordinateRecord => dto.SubordinateRecords.Add(subordinateRecord.ToDto()));

            if (domainObject.PreviousShed != null)
                dto.PreviousShed = domainObject.PreviousShed.ToDto();

            return dto;
        }
    }
}
