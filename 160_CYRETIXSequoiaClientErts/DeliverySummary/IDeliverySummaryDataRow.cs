using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    #region Interface

    /// <summary>
    /// Contains the datarow for the delivery summary grid
    /// </summary>
    public interface IDeliverySummaryDataRow
    {
        /// <summary>
        /// Gets the ERTS delivery.
        /// </summary>
        /// <value>The ERTS delivery.</value>
        ErtsDelivery ErtsDelivery { get; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        String Reference { get; }

        /// <summary>
        /// Gets the house waybill number.
        /// </summary>
        /// <value>The house waybill number.</value>
        string HouseWaybillNumber { get; }

        /// <summary>
        /// Gets the split reference number.
        /// </summary>
        /// <value>The split reference number.</value>
        string SplitReferenceNumber { get; }

        /// <summary>
        /// Gets the release note reference.
        /// </summary>
        /// <value>The release note reference.</value>
        string ReleaseNoteReference { get; }

        /// <summary>
        /// Gets the name of the delivered by.
        /// </summary>
        /// <value>The name of the delivered by.</value>
        string DeliveredBy { get; }

        /// <summary>
        /// Gets the released qty.
        /// </summary>
        /// <value>The released qty.</value>
        int Delivered { get; }

        /// <summary>
        /// Gets the delivered on.
        /// </summary>
        /// <value>The delivered on.</value>
        DateTime? DeliveredOn { get; }
    }

    #endregion
}
