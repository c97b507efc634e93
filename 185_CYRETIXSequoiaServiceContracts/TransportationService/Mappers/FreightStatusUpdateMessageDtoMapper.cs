using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used for mapping freight status update message DTOs.
    /// </summary>
    public static class FreightStatusUpdateMessageDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IFreightStatusUpdateMessage ToDomain(this FreightStatusUpdateMessageDto dto,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdateMessage>(dto.FreightStatusUpdateId);

            domain.InjectFrom(dto);
            
            domain.Parent = dto.Parent != null ? dto.Parent.ToDomain(domainEntitiesProvider) : null;

            return domain;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static FreightStatusUpdateMessageDto ToDto(this IFreightStatusUpdateMessage domain)
        {
            var dto = new FreightStatusUpdateMessageDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.FreightStatusUpdateId = domain.Id;

            var parent = domain.Parent as Common.Domain.Events.IEntityIdentifier;

            dto.Parent = parent != null ? parent.ToDto() : null;

            return dto;
        }
    }
}
