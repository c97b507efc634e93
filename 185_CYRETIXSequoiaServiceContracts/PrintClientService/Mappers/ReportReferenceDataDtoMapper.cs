/*
 * Converts a report reference tree between DTO and domain form. Each conversion creates the root,
 * copies its scalar properties with ValueInjecter, and then rebuilds the child list by calling
 * itself on each child. The result is a new tree of the same shape. For example, a root with two
 * children that each have one child makes five conversions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers
{
    public static class ReportReferenceDataDtoMapper
    {
        public static IReportReferenceData ToDomain(this ReportReferenceDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            // The default injection matches properties by name and type, so the child list, whose
            // element types differ between the two sides, is rebuilt by hand below.
            domain.InjectFrom(dto);
            if (dto.ChildReportReferenceData != null)
            {
                // The created entity may not come with a list, so one is made before children are
                // added.
                if (domain.ChildReportReferenceData == null)
                {
                    domain.ChildReportReferenceData = new System.Collections.Generic.List<IReportReferenceData>();
                }

                foreach (var childData in dto.ChildReportReferenceData)
                {
                    // Recursion carries grandchildren and deeper levels; children are appended
                    // after any already held by the entity.
                    domain.ChildReportReferenceData.Add(ToDomain(childData, domainEntitiesProvider));
                }
            }
            return domain;
        }

        public static ReportReferenceDataDto ToDto(this IReportReferenceData domain)
        {
            var dto = new ReportReferenceDataDto();
            dto.InjectFrom(domain);
            if (domain.ChildReportReferenceData != null)
            {
                // The DTO constructor already sets a list, so this only applies if the injection
                // left it null.
                if (dto.ChildReportReferenceData == null)
                {
                    dto.ChildReportReferenceData = new System.Collections.Generic.List<ReportReferenceDataDto>();
                }

                foreach (var childData in domain.ChildReportReferenceData)
                {
                    dto.ChildReportReferenceData.Add(ToDto(childData));
                }
            }

            return dto;
        }
    }
}
