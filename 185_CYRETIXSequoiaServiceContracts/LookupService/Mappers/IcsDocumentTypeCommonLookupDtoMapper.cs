/*
 * Maps the ICS common document-type lookup between DTO and domain entity, carrying the
 * TransportDocument value alongside the id, Code, Description and ValidFrom.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsDocumentTypeCommonLookupDtoMapper
    {
        public static IIcsDocumentTypeCommonLookup ToDomain(this IcsDocumentTypeCommonLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id goes to the provider at creation, and the four values after it are copied as
            // they are, TransportDocument included.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentTypeCommonLookup>(dto.IcsDocumentTypeCommonLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            domain.TransportDocument = dto.TransportDocument;
            return domain;
        }

        public static IcsDocumentTypeCommonLookupDto ToDto(this IIcsDocumentTypeCommonLookup domain)
        {
            // ToDto writes the same five values back, so a new field has to be added to both
            // methods to keep the round trip whole.
            return new IcsDocumentTypeCommonLookupDto()
                       {
                           IcsDocumentTypeCommonLookupId = domain.Id,
                           Code = domain.Code,
                           Description = domain.Description,
                           ValidFrom = domain.ValidFrom,
                           TransportDocument = domain.TransportDocument
                       };
        }
    }
}
