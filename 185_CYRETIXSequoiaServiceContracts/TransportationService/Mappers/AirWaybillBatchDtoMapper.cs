using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for Air waybill batch entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class AirWaybillBatchDtoMapper
    {
        /// <summary>
        /// Injects all properties from the AirWaybillBatchDto  to IAirWaybillBatch except unimplemented ones.        
        /// </summary>
        public static IAirWaybillBatch ToDomain(this AirWaybillBatchDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillBatch>(dto.AirWaybillBatchId);
            domain.InjectFrom(dto);

             if (dto.Carrier != null)
            {
                domain.Carrier = dto.Carrier.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

      
        /// <summary>
        /// Injects all properties from the IAirWaybillBatch  to AirWaybillBatchDto except unimplemented ones.        
        /// </summary>
        public static AirWaybillBatchDto ToDto(this IAirWaybillBatch domain)
        {
            var dto = new AirWaybillBatchDto();
            dto.InjectFrom(domain);
            dto.AirWaybillBatchId = domain.Id;

             if (domain.Carrier != null)
            {
                dto.Carrier = domain.Carrier.ToDto();
            }
            return dto;
        }

    }
}
