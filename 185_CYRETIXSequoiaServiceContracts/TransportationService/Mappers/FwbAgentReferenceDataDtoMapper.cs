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
    /// Interface contract for FwbAgentReferenceData entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class FwbAgentReferenceDataDtoMapper
    {
        /// <summary>
        /// Injects all properties from the FwbAgentReferenceData  to FwbAgentReferenceDataDto except unimplemented ones.        
        /// </summary>
        public static FwbAgentReferenceDataDto ToDto(this IFwbAgentReferenceData domainObject)
        {
            var dto = new FwbAgentReferenceDataDto();
            dto.InjectFrom(domainObject);
            dto.FwbAgentReferenceDataId = domainObject.Id;
                
            return dto;
        }

        /// <summary>
        /// Injects all properties from the FwbAgentReferenceDataDto  to FwbAgentReferenceData except unimplemented ones.        
        /// </summary>
        public static IFwbAgentReferenceData ToDomain(this FwbAgentReferenceDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbAgentReferenceData>(dto.FwbAgentReferenceDataId);
            domain.InjectFrom(dto);
               
            return domain;
        }
    }
}
