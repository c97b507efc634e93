/*
 * Converts print report data between the transport DTO and the domain interface, copying
 * same-named properties in each direction with ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers
{
    public static class ReportDataDtoMapper
    {
        public static IReportData ToDomain(this ReportDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Only the interface is known here, so the provider supplies the concrete instance.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IReportData>();
            domain.InjectFrom(dto);
            return domain;
        }

        public static ReportDataDto ToDto(this IReportData domain)
        {
            var dto = new ReportDataDto();
            // DTO properties with no same-named, same-typed source keep their defaults.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
