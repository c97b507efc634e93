/*
 * Converts supporting document type lookups both ways between the contract DTO and the domain
 * entity, copying Code, Description and ValidFrom field by field.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcSupportingDocumentTypeLookupDtoMapper
    {
        public static ICtcSupportingDocumentTypeLookup ToDomain(this CtcSupportingDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider supplies the entity for this id; a property added to both types must be
            // copied by hand here and in ToDto, or it is dropped in that direction.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocumentTypeLookup>(dto.CtcSupportingDocumentTypeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcSupportingDocumentTypeLookupDto ToDto(this ICtcSupportingDocumentTypeLookup domain)
        {
            return new CtcSupportingDocumentTypeLookupDto
            {
                CtcSupportingDocumentTypeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
