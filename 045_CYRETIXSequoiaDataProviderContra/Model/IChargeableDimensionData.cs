#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The chargeable dimension data.
    /// </summary>
    public interface IChargeableDimensionData
    {
        /// <summary>
        ///     Gets or sets the chargeable dimension identifier.
        /// </summary>
        Guid ChargeableDimensionId { get; set; }

        /// <summary>
        ///     Gets or sets the chargeable volume identifier.
        /// </summary>
        Guid ChargeableVolumeId { get; set; }

        /// <summary>
        ///     Gets or sets the number of pieces.
        /// </summary>
        int NumberOfPieces { get; set; }

        /// <summary>
        ///     Gets or sets the length.
        /// </summary>
        decimal Length { get; set; }

        /// <summary>
        ///     Gets or sets the width.
        /// </summary>
        decimal Width { get; set; }

        /// <summary>
        ///     Gets or sets the height.
        /// </summary>
        decimal Height { get; set; }

        /// <summary>
        ///     Gets or sets the gross weight.
        /// </summary>
        decimal GrossWeight { get; set; }

        /// <summary>
        ///     Gets or sets the package kind identifier.
        /// </summary>
        Guid? PackageKindId { get; set; }

        /// <summary>
        ///     Gets or sets the marks.
        /// </summary>
        string Marks { get; set; }
    }
}
