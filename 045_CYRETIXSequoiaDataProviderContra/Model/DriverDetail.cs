/*
 * Declares a driver record with contact details, a default vehicle, a transport company, an
 * optional photo and an active flag.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDriverDetailData
    {
        Guid DriverDetailId { get; set; }

        string Name { get; set; }

        string DriverId { get; set; }

        string ContactNumber { get; set; }

        /// <summary>
        /// Raw photo bytes as a reference type; the interface does not require a value.
        /// </summary>
        byte[] Photo { get; set; }

        /// <summary>
        /// Plain bool, so a driver counts as inactive unless this is set.
        /// </summary>
        bool IsActive { get; set; }

        string DefaultVehicle { get; set; }

        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        string IdentificationType { get; set; }

        string EmailAddress { get; set; }

        string TransportCompany { get; set; }
    }    
}
