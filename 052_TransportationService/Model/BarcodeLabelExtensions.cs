/*
 * Moves barcode labels from domain to data and from data to DTO. ToData flattens the domain status
 * object to its id. ToDto rebuilds a status DTO from that id and takes its display text from a
 * fixed switch on the id, without a lookup.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class BarcodeLabelExtensions
    {
        public static IBarcodeLabelData ToData(this IBarcodeLabel domain)
        {
            var data = new BarcodeLabelData();
            data.InjectFrom(domain);
            data.BarcodeLabelId = domain.Id;
            // This method assigns no status id when the label has no status.
            if (domain.Status != null)
            {
                data.BarcodeLabelStatusId = domain.Status.Id;
            }
            data.LabelType = domain.LabelType;
            return data;
        }

        public static BarcodeLabelDto ToDto(this IBarcodeLabelData data)
        {
            var dto = new BarcodeLabelDto();
            dto.InjectFrom(data);

            if(data.BarcodeLabelStatusId.HasValue)
            {
                dto.Status = new BarcodeLabelStatusDto
                                 {
                                     BarcodeLabelStatusId = data.BarcodeLabelStatusId.Value,
                                     Status = GetStatus(data.BarcodeLabelStatusId.Value)
                                 };
            }
            // The DTO carries the label type as the enum's integer value.
            dto.BarcodeLabelType = (int) data.LabelType;

            return dto;
        }

        private static string GetStatus(Guid statusId)
        {
            // Guid.ToString produces lower-case hex, so the id is upper-cased to match the case
            // label. Any other id returns an empty string.
            var id = statusId.ToString().ToUpper();
            switch (id)
            {
                case "C12EF006-0B70-40D2-BF43-1317CF025CD9":
                    return "Barcode labels printed";
                default:
                    return "";
            }
        }
    }
}
