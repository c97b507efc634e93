using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to manage data between clients and server
    /// </summary>
    public interface IVolumeCodeData
    {
        /// <summary>
        /// The id of the volume code
        /// </summary>
        Guid VolumeCodeId { get; set; }

        /// <summary>
        /// The volume code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// An description of the volume code
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// The conversion factor of the volume code
        /// </summary>
        decimal ConversionFactor { get; set; }
    }
}
