#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The nature of transaction.
    /// </summary>
    public interface ICdsNatureOfTransactionData
    {
        /// <summary>
        ///     The cds nature of transaction id.
        /// </summary>
        Guid CdsNatureOfTransactionId { get; set; }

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
