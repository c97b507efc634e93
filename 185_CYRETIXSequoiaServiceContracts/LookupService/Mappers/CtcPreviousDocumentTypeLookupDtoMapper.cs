using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcPreviousDocumentTypeLookupDtoMapper
    {
        public static ICtcPreviousDocumentTypeLookup ToDomain(this CtcPreviousDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider, keyed by the DTO's id, rather than from new, so
            // Id is fixed at creation and is not assigned below.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocumentTypeLookup>(dto.CtcPreviousDocumentTypeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcPreviousDocumentTypeLookupDto ToDto(this ICtcPreviousDocumentTypeLookup domain)
        {
            return new CtcPreviousDocumentTypeLookupDto
            {
                CtcPreviousDocumentTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
