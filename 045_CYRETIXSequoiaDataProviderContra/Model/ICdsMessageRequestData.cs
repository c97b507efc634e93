#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The MessageLog Cds_MessageRequest data transfer object.
    /// </summary>
    public interface ICdsMessageRequestData
    {
        /// <summary>
        ///     The submitted by
        /// </summary>
        string SubmittedBy { get; set; }

        /// <summary>
        ///     The submitted on
        /// </summary>
        DateTime SubmittedOn { get; set; }

        /// <summary>
        ///     The request body
        /// </summary>
        string RequestMessage { get; set; }
    }
}
