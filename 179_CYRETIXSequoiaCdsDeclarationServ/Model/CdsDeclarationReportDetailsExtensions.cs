/*
 * Turns a CDS declaration report from the service client into its contract DTO, copying header
 * properties by name and converting each item separately.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal static class CdsDeclarationReportDetailsExtensions
    {
        internal static CdsDeclarationReportDetailsDto ToDto(this CdsDeclarationReportDetails reportDetails)
        {
            var reportDetailsDto = new CdsDeclarationReportDetailsDto();
            reportDetailsDto.InjectFrom(reportDetails);
            // Items always get a new list, so a null source still yields an empty, non-null list
            // on the DTO.
            reportDetailsDto.ItemsDetails = new List<CdsDeclarationItemReportDetailsDto>();
            if (reportDetails.ItemsDetails != null)
            {
                foreach(CdsDeclarationItemReportDetails itemReportDetails in reportDetails.ItemsDetails)
                {
                    var itemDetailsDto = new CdsDeclarationItemReportDetailsDto();
                    itemDetailsDto.InjectFrom(itemReportDetails);
                    reportDetailsDto.ItemsDetails.Add(itemDetailsDto);
                }
            }
            return reportDetailsDto;
        }
    }
}
