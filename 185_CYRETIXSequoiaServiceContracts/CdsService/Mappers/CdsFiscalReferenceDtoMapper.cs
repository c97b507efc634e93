/*
 * Converts a CDS fiscal reference between its DTO and its domain entity both ways, using
 * name-based property injection plus explicit handling of the differently named identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsFiscalReferenceDtoMapper
    {
        public static ICdsFiscalReference ToDomain(this CdsFiscalReferenceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's CdsFiscalReferenceId seeds the new entity's identity, and the remaining
            // matching properties are copied onto it afterwards.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>(dto.CdsFiscalReferenceId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static CdsFiscalReferenceDto ToDto(this ICdsFiscalReference domain)
        {
            var dto = new CdsFiscalReferenceDto();
            dto.InjectFrom(domain);
            // Injection copies by property name, so the entity's Id has to be written into
            // CdsFiscalReferenceId by hand.
            dto.CdsFiscalReferenceId = domain.Id;
            return dto;


        }
    }
}
