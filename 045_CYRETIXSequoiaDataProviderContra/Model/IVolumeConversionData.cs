using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport volume conversion data
    /// </summary>
    public interface IVolumeConversionData
    {
        /// <summary>
        /// The guid of the volume conversion
        /// </summary>
        Guid VolumeConversionId { get; set; }

        /// <summary>
        /// The amount of the volume conversion
        /// </summary>
        int Amount { get; set; }
    }
}
