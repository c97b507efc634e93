/*
 * Lighter form of a driver record holding the name, identifiers, contact number, active flag,
 * default vehicle and creation details. It leaves out the photo and email fields found on
 * DriverDetail.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class DriverDetailSummary : IDriverDetailSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Name { get; set; }
        public string DriverId { get; set; }
        public string ContactNumber { get; set; }
        public bool IsActive { get; set; }
        public string DefaultVehicle { get; set; }
        /// <summary>
        /// When unset, these read DateTime.MinValue and Guid.Empty.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
    }
}
