/*
 * A stored driver with name, id, contact number, photo bytes, active flag, default vehicle,
 * identification type, email, transport company and creation audit fields.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IDriverDetail : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }

        string DriverId { get; set; }

        string ContactNumber { get; set; }

        byte[] Photo { get; set; }

        bool IsActive { get; set; }

        string DefaultVehicle { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        string IdentificationType { get; set; }

        string EmailAddress { get; set; }

        string TransportCompany { get; set; }
    }
}
