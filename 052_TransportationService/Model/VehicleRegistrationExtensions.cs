/*
 * Turns a vehicle registration domain entity into its flat data record by name-matching injection.
 * The entity's Id is copied by hand into VehicleRegistrationId, whose name differs.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class VehicleRegistrationExtensions
    {
        public static IVehicleRegistrationData ToData(this IVehicleRegistration domain)
        {
            IVehicleRegistrationData data = new VehicleRegistrationData();
            data.InjectFrom(domain);
            // Set after injection so the domain Id always fills the data record's ID.
            data.VehicleRegistrationId = domain.Id;
            return data;
        }
    }

    class VehicleRegistrationData : IVehicleRegistrationData
    {
        #region Implementation of IUniqueIdentifier

        public System.Guid VehicleRegistrationId { get; set; }

        #endregion
        #region Implementation of IVehicleRegistrationData

        public string Registration { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }

        #endregion
    }
}
