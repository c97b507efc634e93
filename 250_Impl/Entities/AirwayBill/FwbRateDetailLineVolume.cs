/*
 * Holds a volume code and amount for a rate line. VolumeAmount is a non-nullable decimal, so an
 * unset volume reads as 0.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineVolume : IFwbRateDetailLineVolume
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string VolumeCode { get; set; }

        public decimal VolumeAmount { get; set; }
    }
}
