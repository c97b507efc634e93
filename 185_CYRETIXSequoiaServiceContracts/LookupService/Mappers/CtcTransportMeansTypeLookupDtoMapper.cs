using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcTransportMeansTypeLookupDtoMapper
    {
        public static ICtcTransportMeansTypeLookup ToDomain(this CtcTransportMeansTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id is given to the provider at creation, not set afterwards; Code, Description
            // and ValidFrom are then plain copies, with no check on null or empty values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportMeansTypeLookup>(dto.CtcTransportMeansTypeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcTransportMeansTypeLookupDto ToDto(this ICtcTransportMeansTypeLookup domain)
        {
            return new CtcTransportMeansTypeLookupDto
            {
                CtcTransportMeansTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
