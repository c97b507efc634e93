#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The representation.
    /// </summary>
    public interface ICdsRepresentationData
    {
        /// <summary>
        ///     The representation id.
        /// </summary>
        Guid RepresentationId { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        int Code { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }
    }
}
