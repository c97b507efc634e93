#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The transport type.
    /// </summary>
    public interface ICdsTransportTypeData
    {
        /// <summary>
        ///     The transport type id.
        /// </summary>
        Guid TransportTypeId { get; set; }

        /// <summary>
        ///     The type.
        /// </summary>
        int Type { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }
    }
}
