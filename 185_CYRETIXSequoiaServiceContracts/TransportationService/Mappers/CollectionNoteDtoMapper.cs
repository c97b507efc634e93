using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping collection note results
    /// </summary>
    public static class CollectionNoteDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static ICollectionNote ToDomain(this CollectionNoteDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Passing CollectionNoteId to the factory is how the entity gets its key, since the
            // injection below does not match that name to Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICollectionNote>(dto.CollectionNoteId);

            // Injection comes first and the nested parts after, so the explicit conversions
            // override any injected value; a null nested DTO is skipped and leaves the entity's
            // property as created.
            domain.InjectFrom(dto);

            if (dto.DriverDetail != null)
            {
                domain.DriverDetail = dto.DriverDetail.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);                
            }

            if (dto.Origin != null)
            {
                domain.Origin = dto.Origin.ToDomain(domainEntitiesProvider);
            }

            if (dto.Destination != null)
            {
                domain.Destination = dto.Destination.ToDomain(domainEntitiesProvider);
            }

            if (dto.Parent != null)
            {
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static CollectionNoteDto ToDto(this ICollectionNote domain)
        {
            var dto = new CollectionNoteDto();
            // The new DTO is filled by injection before the key and nested parts are set over it.
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.CollectionNoteId = domain.Id;

            if (domain.DriverDetail != null)
            {
                dto.DriverDetail = domain.DriverDetail.ToDto();
            }

            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }

            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }

            if (domain.Origin != null)
            {
                dto.Origin = domain.Origin.ToDto();
            }

            if (domain.Destination != null)
            {
                dto.Destination = domain.Destination.ToDto();
            }

            // The cast gives null both for a missing parent and for one that does not implement
            // IEntityIdentifier; in either case Parent is not assigned here.
            var iParent = domain.Parent as Common.Domain.Events.IEntityIdentifier;
            if (iParent != null)
            {
                dto.Parent = iParent.ToDto();
            }

            return dto;
        }
    }
}
