/*
 * Holds totals for pieces, gross weight, chargeable weight and volume, plus the volume code, the
 * conversion and a list of IChargeableDimension entries. The totals are stored values and are not
 * computed from Dimensions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class ChargeableVolume : IChargeableVolume
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public IVolumeCode VolumeCode { get; set; }
        public IVolumeConversion VolumeConversion { get; set; }
        public bool NoDimensionsAvailable { get; set; }
        public int TotalJobPieces { get; set; }
        public decimal TotalGrossWeight { get; set; }
        public decimal TotalChargeableWeight { get; set; }
        public decimal TotalVolume { get; set; }
        public IList<IChargeableDimension> Dimensions { get; set; }

        /// <summary>
        /// Creates an empty Dimensions list so callers can add entries without a null check. The
        /// public setter can still replace the list with null.
        /// </summary>
        public ChargeableVolume()
        {
            Dimensions = new List<IChargeableDimension>();
        }
    }
}
