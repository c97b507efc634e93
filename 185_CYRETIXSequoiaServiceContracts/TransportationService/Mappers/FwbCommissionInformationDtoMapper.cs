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
    /// Interface contract for FwbCommissionInformation entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class FwbCommissionInformationDtoMapper
    {
        /// <summary>
        /// Injects all properties from the FwbCommissionInformationDto  to IFwbCommissionInformation except unimplemented ones.        
        /// </summary>
        public static IFwbCommissionInformation ToDomain(this FwbCommissionInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbCommissionInformation>(dto.FwbCommissionInformationId);
            domain.InjectFrom(dto);
            
            return domain;
        }

        /// <summary>
        /// Injects all properties from the IFwbCommissionInformation to FwbCommissionInformationDto except unimplemented ones.        
        /// </summary>
        public static FwbCommissionInformationDto ToDto(this IFwbCommissionInformation domain)
        {
            var dto = new FwbCommissionInformationDto();
            dto.InjectFrom(domain);
            dto.FwbCommissionInformationId = domain.Id;
            
            return dto;
        }
    }
}
