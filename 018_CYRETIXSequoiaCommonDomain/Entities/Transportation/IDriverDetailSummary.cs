/*
 * A lighter driver record with the fields of IDriverDetail except the photo, identification type,
 * email and transport company.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IDriverDetailSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }

        string DriverId { get; set; }

        string ContactNumber { get; set; }

        bool IsActive { get; set; }

        string DefaultVehicle { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }
    }
}
