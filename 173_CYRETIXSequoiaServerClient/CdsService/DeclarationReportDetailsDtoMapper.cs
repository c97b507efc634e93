/*
 * Converts a report details DTO into its domain object, copying header fields and then each item.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    public static class DeclarationReportDetailsDtoMapper
    {
        /// <summary>
        /// The result's ItemsDetails is assigned afresh, so any value copied in by InjectFrom is
        /// replaced with converted items.
        /// </summary>
        public static CdsDeclarationReportDetails ToDomain(this CdsDeclarationReportDetailsDto dto)
        {
            var cdsDeclarationReportDetails = new CdsDeclarationReportDetails();
            // ValueInjecter's InjectFrom copies properties whose names and types match between the
            // two objects.
            cdsDeclarationReportDetails.InjectFrom(dto);
            // Created before the null check, so a DTO with null ItemsDetails yields an empty list,
            // not null.
            cdsDeclarationReportDetails.ItemsDetails = new List<CdsDeclarationItemReportDetails>();
            if (dto.ItemsDetails != null)
            {
                foreach (var item in dto.ItemsDetails)
                {
                    var itemDetail = new CdsDeclarationItemReportDetails();
                    // Each item is copied by property name into a new domain item, keeping the DTO
                    // order.
                    itemDetail.InjectFrom(item);
                    cdsDeclarationReportDetails.ItemsDetails.Add(itemDetail);
                }
            }

            return cdsDeclarationReportDetails;
        }
    }
}
