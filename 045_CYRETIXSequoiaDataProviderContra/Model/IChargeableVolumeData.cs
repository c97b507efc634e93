#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The chargeable volume data.
    /// </summary>
    public interface IChargeableVolumeData
    {
        /// <summary>
        ///     Gets or sets the chargeable volume identifier.
        /// </summary>
        Guid ChargeableVolumeId { get; set; }

        /// <summary>
        ///     Gets or sets the job header identifier.
        /// </summary>
        Guid JobHeaderId { get; set; }

        /// <summary>
        ///     Gets or sets the volume code identifier.
        /// </summary>
        Guid VolumeCodeId { get; set; }

        /// <summary>
        ///     Gets or sets the volume conversion identifier.
        /// </summary>
        Guid VolumeConversionId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether no dimensions available.
        /// </summary>
        bool NoDimensionsAvailable { get; set; }

        /// <summary>
        ///     Gets or sets the total volume.
        /// </summary>
        decimal TotalVolume { get; set; }

        /// <summary>
        ///     Gets or sets the dimensions.
        /// </summary>
        IList<IChargeableDimensionData> Dimensions { get; set; }
    }
}
