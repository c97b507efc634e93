/*
 * Maps a vehicle registration row for PetaPoco with its caller-supplied Guid key, registration
 * text and description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[VehicleRegistration]"), PrimaryKey("VehicleRegistrationID", autoIncrement = false)]
    public class VehicleRegistrationPoco
    {
        [Column("VehicleRegistrationID")]
        public Guid VehicleRegistrationId { get; set; }

        [Column("Registration")]
        public string Registration { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        /// <summary>
        /// IsActive is non-nullable, so a new object starts inactive until it is set.
        /// </summary>
        [Column("IsActive")]
        public bool IsActive { get; set; }
    }
}
