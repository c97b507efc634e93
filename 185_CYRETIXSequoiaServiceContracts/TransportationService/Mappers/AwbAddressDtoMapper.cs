using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map air waybill address DTOs.
    /// </summary>
    public static class AwbAddressDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IAirWaybillAddress ToDomain(this AirWaybillAddressDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.AirwayBill.IAirWaybillAddress>(dto.AirWaybillAddressId);

            entity.InjectFrom(dto);
            
            if (dto.FwbAddressData != null)
            {
                entity.FwbData = dto.FwbAddressData.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }
        
        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static AirWaybillAddressDto ToDto(this IAirWaybillAddress domain)
        {
            var dto = new AirWaybillAddressDto();
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.AirWaybillAddressId = domain.Id;

            if (domain.FwbData != null)
            {
                dto.FwbAddressData = domain.FwbData.ToDto();
            }

            return dto;
        }
    }
}
