using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport vehicle registration data from data provider layer through to the
    /// service contracts via service smart interface
    /// </summary>
    public interface IVehicleRegistrationData
    {
        /// <summary>
        /// The guid of the registration
        /// </summary>
        Guid VehicleRegistrationId { get; set; }

        /// <summary>
        /// The vehicle registration
        /// </summary>
        string Registration { get; set; }

        /// <summary>
        /// The description of the vehicle
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Is the vehicle registration active within the system or is it a retired registration
        /// </summary>
        bool IsActive { get; set; }
    }
}
