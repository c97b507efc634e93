/*
 * Converts GB SAD acceptance summaries between DTO and entity. Each direction first copies
 * same-named, same-typed properties with InjectFrom and then fixes up three members by hand: the
 * id, renamed between AcceptanceSummaryId and Id, and two nested lookups.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbSadAcceptanceSummaryDtoMapper
    {
        public static IGbSadAcceptanceSummary ToDomain(this GbSadAcceptanceSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbSadAcceptanceSummary>(dto.AcceptanceSummaryId);
            domain.InjectFrom(dto);

            // EntryRoute and StatusOfExportEntry are separate lookup types that injection cannot
            // copy. Each is converted on its own and skipped when null, so one absent lookup does
            // not stop the other from being mapped.
            if (dto.EntryRoute != null)
            {
                domain.EntryRoute = dto.EntryRoute.ToDomain(domainEntitiesProvider);
            }
            if (dto.StatusOfExportEntry != null)
            {
                domain.StatusOfExportEntry = dto.StatusOfExportEntry.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static GbSadAcceptanceSummaryDto ToDto(this IGbSadAcceptanceSummary domain)
        {
            var dto = new GbSadAcceptanceSummaryDto();
            dto.InjectFrom(domain);

            // The id is set after InjectFrom, so the entity Id is what the DTO carries.
            dto.AcceptanceSummaryId = domain.Id;

            // The same two null-guarded conversions run in reverse, using the lookup mappers'
            // ToDto.
            if (domain.EntryRoute != null)
            {
                dto.EntryRoute = domain.EntryRoute.ToDto();
            }
            if (domain.StatusOfExportEntry != null)
            {
                dto.StatusOfExportEntry = domain.StatusOfExportEntry.ToDto();
            }

            return dto;
        }
    }
}
