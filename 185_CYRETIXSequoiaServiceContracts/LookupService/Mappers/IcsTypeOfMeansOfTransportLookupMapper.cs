/*
 * Converts type of means of transport lookups between DTO and domain entity, copying Code,
 * Description and ValidFrom each way and carrying the id through the provider on the way in.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsTypeOfMeansOfTransportLookupMapper
    {
        public static IIcsTypeOfMeansOfTransportLookup ToDomain(this IcsTypeOfMeansOfTransportLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsTypeOfMeansOfTransportLookup>(dto.IcsTypeOfMeansOfTransportLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsTypeOfMeansOfTransportLookupDto ToDto(this IIcsTypeOfMeansOfTransportLookup domain)
        {
            // A new DTO is built on each call, so assigning its properties later does not touch
            // the entity it came from.
            return new IcsTypeOfMeansOfTransportLookupDto
            {
                IcsTypeOfMeansOfTransportLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
