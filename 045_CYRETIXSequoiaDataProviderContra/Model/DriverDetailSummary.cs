/*
 * Declares a lighter driver record with the contact and status fields of IDriverDetailData, but no
 * photo, email or identification type, keyed by DriverDetailSummaryId.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDriverDetailSummaryData
    {
        Guid DriverDetailSummaryId { get; set; }

        string Name { get; set; }

        string DriverId { get; set; }

        string ContactNumber { get; set; }

        bool IsActive { get; set; }

        string DefaultVehicle { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }
    }
}
