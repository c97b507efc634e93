/*
 * Chargeable volume header for a job: a volume code and conversion, a flag for when no dimensions
 * are available, job totals for pieces, gross and chargeable weight and volume, and a list of
 * dimension lines.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    /// <summary>
    /// Defines an entity representing a job chargeable volume
    /// header.
    /// </summary>
    public interface IChargeableVolume : ISequoiaEntity
    {
        IVolumeCode VolumeCode { get; set; }
        IVolumeConversion VolumeConversion { get; set; }
        bool NoDimensionsAvailable { get; set; }
        int TotalJobPieces { get; set; }
        decimal TotalGrossWeight { get; set; }
        /// <summary>
        /// Chargeable weight is held apart from gross weight, as its own total.
        /// </summary>
        decimal TotalChargeableWeight { get; set; }
        decimal TotalVolume { get; set; }
        IList<IChargeableDimension> Dimensions { get; set; }
    }
}
