/*
 * Declares a read-only summary row for a release note, showing its ErtsReleaseNote along with
 * reference, waybill, split, pieces, agent and dates.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    public interface IReleaseNoteSummaryDataRow
    {
        ErtsReleaseNote ErtsReleaseNote { get; }
        string Reference { get; }
        string HouseWaybillNumber { get; }
        string SplitReferenceNumber { get; }
        int Pieces { get; }
        Agent NominatedAgent { get; }
        DateTime PrintedOn { get; }
        /// <summary>
        /// Delivered is nullable, so a row can have no delivery time, while PrintedOn always
        /// carries a value.
        /// </summary>
        DateTime? Delivered { get; }
    }
}
