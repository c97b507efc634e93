using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsTypeOfIdentificationOfMeansOfTransportLookupMapper
    {
        public static IIcsTypeOfIdentificationOfMeansOfTransportLookup ToDomain(this IcsTypeOfIdentificationOfMeansOfTransportLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Identity comes only from the provider call with the DTO's id; a value added to both
            // types must be copied here and in ToDto.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsTypeOfIdentificationOfMeansOfTransportLookup>(dto.IcsTypeOfIdentificationOfMeansOfTransportLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsTypeOfIdentificationOfMeansOfTransportLookupDto ToDto(this IIcsTypeOfIdentificationOfMeansOfTransportLookup domain)
        {
            return new IcsTypeOfIdentificationOfMeansOfTransportLookupDto
            {
                IcsTypeOfIdentificationOfMeansOfTransportLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
