using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcOfficeOfDepartureLookupDtoMapper
    {
        public static ICtcOfficeOfDepartureLookup ToDomain(this CtcOfficeOfDepartureLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id is read from CtcCustomsOfficeOfDepartureLookupId. ToDto writes Id back to
            // that same property, so the two directions stay paired.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcOfficeOfDepartureLookup>(dto.CtcCustomsOfficeOfDepartureLookupId);
            domain.ReferenceNumber = dto.ReferenceNumber;
            domain.OfficeName = dto.OfficeName;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcOfficeOfDepartureLookupDto ToDto(this ICtcOfficeOfDepartureLookup domain)
        {
            return new CtcOfficeOfDepartureLookupDto
            {
                CtcCustomsOfficeOfDepartureLookupId = domain.Id,
                ReferenceNumber = domain.ReferenceNumber,
                OfficeName = domain.OfficeName,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
