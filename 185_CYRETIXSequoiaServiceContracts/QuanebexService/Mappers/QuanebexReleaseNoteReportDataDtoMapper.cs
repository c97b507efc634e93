/*
 * Converts release note report data between the DTO and the domain report object. Scalar
 * properties are copied with ValueInjecter, and the warehouse location collection is rebuilt
 * element by element, since each side holds its own element type.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers
{
    public static class QuanebexReleaseNoteReportDataDtoMapper
    {
        public static ReleaseNoteReportData ToDomain(this QuanebexReleaseNoteReportDataDto reportDataDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var releaseNoteReportDataDomainObject = new ReleaseNoteReportData();
            releaseNoteReportDataDomainObject.InjectFrom(reportDataDto);

            // Throws if the DTO's WarehouseLocations is null, and relies on a fresh
            // ReleaseNoteReportData already having a non-null list; an empty source gives an empty
            // list.
            foreach (var wh in reportDataDto.WarehouseLocations)
            {
                var whDetail = new WarehouseLocationDetail();
                whDetail.InjectFrom(wh);

                releaseNoteReportDataDomainObject.WarehouseLocations.Add(whDetail);
            }
            return releaseNoteReportDataDomainObject;
        }

        public static QuanebexReleaseNoteReportDataDto ToDto(this ReleaseNoteReportData releaseNoteDataDomainObject)
        {
            var dto = new QuanebexReleaseNoteReportDataDto();
            dto.InjectFrom(releaseNoteDataDomainObject);

            foreach (var wh in releaseNoteDataDomainObject.WarehouseLocations)
            {
                var whDetail = new WarehouseLocationDetailDto();
                whDetail.InjectFrom(wh);

                dto.WarehouseLocations.Add(whDetail);
            }

            return dto;
        }
    }
}
