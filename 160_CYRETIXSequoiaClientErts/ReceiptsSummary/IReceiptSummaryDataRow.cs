using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    #region Interface

    /// <summary>
    /// Contains the datarow for the receipt summary grid
    /// </summary>
    public interface IReceiptSummaryDataRow
    {
        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; }

        /// <summary>
        /// Gets the house bill number.
        /// </summary>
        /// <value>The house bill number.</value>
        string HouseBillNumber { get; }

        /// <summary>
        /// Gets the split reference.
        /// </summary>
        /// <value>The split reference.</value>
        string SplitReference { get; }

        /// <summary>
        /// Gets the name of the receiver.
        /// </summary>
        /// <value>The received by.</value>
        string ReceivedBy { get; }

        /// <summary>
        /// Gets the received on.
        /// </summary>
        /// <value>The received on.</value>
        DateTime ReceivedOn { get; }

        /// <summary>
        /// Gets the comments.
        /// </summary>
        /// <value>The comments.</value>
        string Comments { get; }

        /// <summary>
        /// Gets the received qty.
        /// </summary>
        /// <value>The received qty.</value>
        int Received { get; }

        /// <summary>
        /// Gets the erts inventory receipt.
        /// </summary>
        /// <value>The erts inventory receipt.</value>
        ErtsInventoryReceipt ErtsInventoryReceipt { get; }
    }

    #endregion
}
