/*
 * Stores the density group and volume of a consignment. DensityGroup and VolumeAmount are
 * nullable, so null marks an absent value rather than zero. VolumeAmount is a double here, unlike
 * the decimal used in FwbRateDetailLineVolume.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbAirWaybillConsignmentDetails : IFwbAirWaybillConsignmentDetails
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public int? DensityGroup { get; set; }

        public string VolumeCode { get; set; }

        public double? VolumeAmount { get; set; }
    }
}
