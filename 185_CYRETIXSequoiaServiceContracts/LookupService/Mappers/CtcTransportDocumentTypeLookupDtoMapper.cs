/*
 * Translates transport document type lookups between the service DTO and the domain entity with
 * two extension methods that copy the same fields in opposite directions.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcTransportDocumentTypeLookupDtoMapper
    {
        public static ICtcTransportDocumentTypeLookup ToDomain(this CtcTransportDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportDocumentTypeLookup>(dto.CtcTransportDocumentTypeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcTransportDocumentTypeLookupDto ToDto(this ICtcTransportDocumentTypeLookup domain)
        {
            return new CtcTransportDocumentTypeLookupDto
            {
                CtcTransportDocumentTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
