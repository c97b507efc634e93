using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AirCarrierLookupDtoMapper
    {
        public static IAirCarrierLookup ToDomain(this AirCarrierLookupDto airCarrierLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IAirCarrierLookup>(airCarrierLookupDto.Id);

            sequoiaEntity.InjectFrom(airCarrierLookupDto);
            return sequoiaEntity;
        }

        public static AirCarrierLookupDto ToDto(this IAirCarrierLookup airCarrierLookup)
        {
            var dto = new AirCarrierLookupDto();

            dto.InjectFrom(airCarrierLookup);
            // This runs after the copy, so the returned DTO's Id always equals the domain Id.
            dto.Id = airCarrierLookup.Id;

            return dto;
        }
    }
}
