namespace CYRETIX.Sequoia.Client.Ctc.Managers.Error
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public enum CtcEntityTypeEnum
    {
        Departure,
        Arrival,
        UnloadingRemarks,
    }

    /// <summary>
    /// Requests the most recent errors for a given transit movement trader reference and shows the error dialog.
    /// </summary>
    public interface IShowCtcErrorDialogManager
    {
        /// <summary>
        /// Shows CTC declaration errors and issues.
        /// </summary>
        void ShowMostRecentErrors(IList<ICtcMessageSummary> messageSummaries, string traderReference, CtcEntityTypeEnum ctcEntityType);

        void ShowErrorsRelatedToMessage(ICtcMessageSummary rejectionMessage, string traderReference, CtcEntityTypeEnum ctcEntityTypeEnum);
    }
}
