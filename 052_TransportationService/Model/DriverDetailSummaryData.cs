/*
 * Holds a reduced driver record and converts it. ToData copies matching properties from the domain
 * summary and sets DriverDetailSummaryId from its Id. ToDto copies the record's matching
 * properties into a DTO.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    internal class DriverDetailSummaryData : IDriverDetailSummaryData
    {
        #region Implementation of IDriverDetailSummaryData

        public Guid DriverDetailSummaryId { get; set; }
        public string Name { get; set; }
        public string DriverId { get; set; }
        public string ContactNumber { get; set; }
        public bool IsActive { get; set; }
        public string DefaultVehicle { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }

        #endregion
    }

    public static class DriverDetailSummaryDataExtensions
    {
        public static IDriverDetailSummaryData ToData(this IDriverDetailSummary domain)
        {
            IDriverDetailSummaryData data = new DriverDetailSummaryData();
            data.InjectFrom(domain);
            // Set by hand because injection only matches equal names, and the domain calls this
            // value Id.
            data.DriverDetailSummaryId = domain.Id;
            return data;
        }

        public static DriverDetailSummaryDto ToDto(this IDriverDetailSummaryData data)
        {
            DriverDetailSummaryDto dto = new DriverDetailSummaryDto();
            // Any DTO property without a same-named, same-typed property on the record keeps its
            // default.
            dto.InjectFrom(data);
            return dto;
        }
    }
}
