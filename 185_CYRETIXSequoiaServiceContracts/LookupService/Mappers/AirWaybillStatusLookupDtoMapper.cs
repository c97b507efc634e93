/*
 * Translates air waybill status lookups to and from their DTO, using the entities provider to
 * create the domain object and ValueInjecter for the field copy.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AirWaybillStatusLookupDtoMapper
    {
        public static IAirWaybillStatusLookup ToDomain(this AirWaybillStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation needs only dto.Id; all other data arrives through the injection on the next
            // line, so the order of these steps matters.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillStatusLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static AirWaybillStatusLookupDto ToDto(this IAirWaybillStatusLookup domainObject)
        {
            var result = new AirWaybillStatusLookupDto();
            result.InjectFrom(domainObject);
            // Set after InjectFrom so the DTO's Id always equals the domain object's Id.
            result.Id = domainObject.Id;
            return result;
        }
    }
}
