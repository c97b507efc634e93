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
    /// Interface contract for FwbAgentDetails entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class FwbAgentDetailsDtoMapper
    {
        /// <summary>
        /// Injects all properties from the FwbAgentDetailsDto  to IFwbAgentDetails except unimplemented ones.        
        /// </summary>
        public static IFwbAgentDetails ToDomain(this FwbAgentDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbAgentDetails>(dto.FwbAgentDetailsId);
            domain.InjectFrom(dto);
            
            return domain;
        }

        /// <summary>
        /// Injects all properties from the IFwbAgentDetails  to FwbAgentDetailsDto except unimplemented ones.        
        /// </summary>
        public static FwbAgentDetailsDto ToDto(this IFwbAgentDetails domain)
        {
            var dto = new FwbAgentDetailsDto();
            dto.InjectFrom(domain);
            dto.FwbAgentDetailsId = domain.Id;
            
            return dto;
        }
    }
}
