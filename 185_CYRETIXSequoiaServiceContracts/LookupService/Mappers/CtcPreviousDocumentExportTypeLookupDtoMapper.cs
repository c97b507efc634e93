/*
 * Maps the CTC previous-document export-type lookup between DTO and domain entity. The DTO names
 * its code PreviousDocumentTypeCode, while the entity calls it Code.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class CtcPreviousDocumentExportTypeLookupDtoMapper
    {
        public static ICtcPreviousDocumentExportTypeLookup ToDomain(this CtcPreviousDocumentExportTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id is supplied to the provider at creation rather than assigned to the entity
            // afterwards.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocumentExportTypeLookup>(dto.CtcPreviousDocumentExportTypeLookupId);
            // The DTO's PreviousDocumentTypeCode becomes the entity's Code here, and ToDto maps it
            // back the other way. Renaming either side means changing both methods.
            domain.Code = dto.PreviousDocumentTypeCode;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcPreviousDocumentExportTypeLookupDto ToDto(this ICtcPreviousDocumentExportTypeLookup domain)
        {
            return new CtcPreviousDocumentExportTypeLookupDto()
                       {
                           CtcPreviousDocumentExportTypeLookupId = domain.Id,
                           PreviousDocumentTypeCode = domain.Code,
                           Description = domain.Description,
                           ValidFrom = domain.ValidFrom
                       };
        }
    }
}
