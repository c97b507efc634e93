/*
 * Converts between ReportTypeDto and the IReportType domain entity.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class ReportTypeDtoMapper
    {
        public static IReportType ToDomain(this ReportTypeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id reaches the entity through the provider call; the injection then copies
            // Code, Name, DisplayName and any other matching properties.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IReportType>(dto.ReportTypeId);
            entity.InjectFrom(dto);

            return entity;
        }

        public static ReportTypeDto ToDto(this IReportType domain)
        {
            var dto = new ReportTypeDto();
            dto.InjectFrom(domain);
            // ReportTypeId does not match Id by name, so the key is copied explicitly.
            dto.ReportTypeId = domain.Id;
            return dto;
        }
    }
}
