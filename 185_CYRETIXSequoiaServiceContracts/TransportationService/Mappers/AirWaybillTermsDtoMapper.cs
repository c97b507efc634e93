using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for AirWaybillTerms entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class AirWaybillTermsDtoMapper
    {
        /// <summary>
        /// Injects all properties from the AirWaybillTermsDto  to AirWaybillTerms except unimplemented ones.        
        /// </summary>
        public static IAirWaybillTerms ToDomain(this AirWaybillTermsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillTerms>();
            domain.InjectFrom(dto);
              
            return domain;
        }

        /// <summary>
        /// Injects all properties from the AirWaybillTerms  to AirWaybillTermsDto except unimplemented ones.        
        /// </summary>
        public static AirWaybillTermsDto ToDto(this IAirWaybillTerms domain)
        {
            var dto = new AirWaybillTermsDto();
            dto.InjectFrom(domain);
               
            return dto;
        }
    }
}
