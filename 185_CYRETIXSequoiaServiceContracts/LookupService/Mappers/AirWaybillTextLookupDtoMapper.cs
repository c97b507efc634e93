/*
 * Maps air waybill text lookups between dto and domain entity by name-matched property copy via
 * ValueInjecter. The supplied provider creates the domain entity from the dto's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AirWaybillTextLookupDtoMapper
    {
        public static IAirWaybillTextLookup ToDomain(this AirWaybillTextLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var airWaybillTextLookup = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillTextLookup>(dto.Id);
            // Copies every dto property with the same name and type onto the new entity, after the
            // factory has already seeded its id.
            airWaybillTextLookup.InjectFrom(dto);

            return airWaybillTextLookup;
        }

        public static AirWaybillTextLookupDto ToDto(this IAirWaybillTextLookup domain)
        {
            var dto = new AirWaybillTextLookupDto();
            dto.InjectFrom(domain);
            // Assigned after the injection so the dto's Id always equals domain.Id, whatever the
            // bulk copy did with that property.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
