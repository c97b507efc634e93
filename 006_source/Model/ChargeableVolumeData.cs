/*
 * A plain settable implementation of IChargeableVolumeData, the data-provider form of a job's
 * chargeable volume, which ChargeableVolumeExtensions.ToData builds.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobService.Model
{
    public class ChargeableVolumeData : IChargeableVolumeData
    {
        public Guid ChargeableVolumeId { get; set; }
        public Guid JobHeaderId { get; set; }
        public Guid VolumeCodeId { get; set; }
        public Guid VolumeConversionId { get; set; }
        public bool NoDimensionsAvailable { get; set; }
        public decimal TotalJobPieces { get; set; }
        public decimal TotalGrossWeight { get; set; }
        public decimal TotalChargeableWeight { get; set; }
        public decimal TotalVolume { get; set; }
        /// <summary>
        /// This list has no initial value. ToData assigns a fresh list before adding dimensions.
        /// </summary>
        public IList<IChargeableDimensionData> Dimensions { get; set; }
    }
}
