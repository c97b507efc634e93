using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for BarcodeLabelStatus entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class BarcodeLabelStatusDtoMapper
    {
        /// <summary>
        /// Injects all properties from the BarcodeLabelStatusDto  to IBarcodeLabelStatus except unimplemented ones.        
        /// </summary>
        public static IBarcodeLabelStatus ToDomain(this BarcodeLabelStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelStatus>(dto.BarcodeLabelStatusId);
            domain.InjectFrom(dto);
               
            return domain;
        }

      
        /// <summary>
        /// Injects all properties from the IBarcodeLabelStatus  to BarcodeLabelStatusDto except unimplemented ones.        
        /// </summary>
        public static BarcodeLabelStatusDto ToDto(this IBarcodeLabelStatus domainObject)
        {
            var dto = new BarcodeLabelStatusDto();
            dto.InjectFrom(domainObject);
            dto.BarcodeLabelStatusId = domainObject.Id;

              
            return dto;
        }

    }
}
