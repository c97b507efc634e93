using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map handling information DTOs.
    /// </summary>
    public static class HandlingInformationDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IHandlingInformation ToDomain(this HandlingInformationDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IHandlingInformation>(dto.AirWaybillHandlingInformationId);

            entity.InjectFrom(dto);

            if (dto.FwbDataApplicable != null)
            {
                entity.FwbDataApplicable = dto.FwbDataApplicable.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }
        
        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static HandlingInformationDto ToDto(this IHandlingInformation domain)
        {
            var dto = new HandlingInformationDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.AirWaybillHandlingInformationId = domain.Id;

            if (domain.FwbDataApplicable != null)
            {
                dto.FwbDataApplicable = domain.FwbDataApplicable.ToDto();
            }

            return dto;
        }
    }
}
