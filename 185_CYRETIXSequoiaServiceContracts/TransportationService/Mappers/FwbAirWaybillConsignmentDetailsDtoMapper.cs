using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for FwbAirWaybillConsignmentDetails entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class FwbAirWaybillConsignmentDetailsDtoMapper
    {
        
        /// <summary>
        /// Injects all properties from the FwbAirWaybillConsignmentDetailsDto  to IFwbAirWaybillConsignmentDetails except unimplemented ones.        
        /// </summary>
        public static IFwbAirWaybillConsignmentDetails ToDomain(this FwbAirWaybillConsignmentDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbAirWaybillConsignmentDetails>(dto.FwbAirWaybillConsignmentDetailsId);
            domain.InjectFrom(dto);
            
            return domain;
        }

        /// <summary>
        /// Injects all properties from the IFwbAirWaybillConsignmentDetails to FwbAirWaybillConsignmentDetailsDto except unimplemented ones.        
        /// </summary>
        public static FwbAirWaybillConsignmentDetailsDto ToDto(this IFwbAirWaybillConsignmentDetails domain)
        {
            var dto = new FwbAirWaybillConsignmentDetailsDto();
            dto.InjectFrom(domain);
            dto.FwbAirWaybillConsignmentDetailsId = domain.Id;
            
            return dto;
        }
    }
}
