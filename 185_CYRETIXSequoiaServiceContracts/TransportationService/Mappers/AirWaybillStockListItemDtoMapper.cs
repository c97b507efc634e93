using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for AirWaybillStockListItem entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class AirWaybillStockListItemDtoMapper
    {
        /// <summary>
        /// Injects all properties from the AirWaybillStockListItemDto  to IAirWaybillStockListItem except unimplemented ones.        
        /// </summary>
        public static IAirWaybillStockListItem ToDomain(this AirWaybillStockListItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillStockListItem>(dto.AirWaybillStockListItemId);
            domain.InjectFrom(dto);
             
            return domain;
        }

      
        /// <summary>
        /// Injects all properties from the IAirWaybillStockListItem  to AirWaybillStockListItemDto except unimplemented ones.        
        /// </summary>
        public static AirWaybillStockListItemDto ToDto(this IAirWaybillStockListItem domain)
        {
            var dto = new AirWaybillStockListItemDto();
            dto.InjectFrom(domain);
            dto.AirWaybillStockListItemId = domain.Id;

             
            return dto;
        }

    }
}
