#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The transport mode.
    /// </summary>
    public interface ICdsTransportModeData
    {
        /// <summary>
        ///     The transport mode id.
        /// </summary>
        Guid TransportModeId { get; set; }

        /// <summary>
        ///     The mode.
        /// </summary>
        int Mode { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }
    }
}
