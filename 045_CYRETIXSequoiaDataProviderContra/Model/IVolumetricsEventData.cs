using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transfer data about volumetric stock events
    /// </summary>
    public interface IVolumetricsEvent
    {
        /// <summary>
        /// The unique reference to a volumetric event
        /// </summary>
        Guid VolumetricsId { get; set; }
        
        /// <summary>
        /// The datetime the event was created
        /// </summary>
        DateTime CreatedOn { get; set; }
        
        /// <summary>
        /// The volumetric type
        /// </summary>
        string Volumetric { get; set; }
    }
}
