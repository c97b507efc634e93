/*
 * Maps the ICS transport-document-type lookup between its contract DTO and its domain entity,
 * moving the id, Code, Description and ValidFrom across in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    public static class IcsTransportDocumentTypeLookupMapper
    {
        public static IIcsTransportDocumentTypeLookup ToDomain(this IcsTransportDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider, keyed by IcsTransportDocumentTypeLookupId,
            // rather than being constructed here. The other three values are copied after it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportDocumentTypeLookup>(dto.IcsTransportDocumentTypeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsTransportDocumentTypeLookupDto ToDto(this IIcsTransportDocumentTypeLookup domain)
        {
            // ToDto needs no provider; it fills a new DTO and reads the id from domain.Id.
            return new IcsTransportDocumentTypeLookupDto
            {
                IcsTransportDocumentTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
