/*
 * Holds driver details as a storage record and converts them. ToData copies matching properties
 * from the domain driver and puts its Id into DriverDetailId. ToDto copies the record's matching
 * properties into a DTO, and delivery note mapping uses it to fill a note's driver.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    internal class DriverDetailData : IDriverDetailData
    {
        #region Implementation of IDriverDetailData

        public Guid DriverDetailId { get; set; }
        public string Name { get; set; }
        public string DriverId { get; set; }
        public string ContactNumber { get; set; }
        public byte[] Photo { get; set; }
        public bool IsActive { get; set; }
        public string DefaultVehicle { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public string IdentificationType { get; set;}
        public string EmailAddress { get; set; }
        public string TransportCompany { get; set; }

        #endregion
    }

    public static class DriverDetailDataExtensions
    {
        public static IDriverDetailData ToData(this IDriverDetail domain)
        {
            IDriverDetailData data = new DriverDetailData();
            data.InjectFrom(domain);
            // Set by hand because the record calls the domain Id DriverDetailId, a name injection
            // cannot match.
            data.DriverDetailId = domain.Id;
            return data;
        }

        public static DriverDetailDto ToDto(this IDriverDetailData data)
        {
            DriverDetailDto dto = new DriverDetailDto();
            // Only same-named, same-typed properties reach the DTO; no field is set explicitly
            // here.
            dto.InjectFrom(data);
            return dto;
        }
    }
}
