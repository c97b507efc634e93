using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    #region Interface

    /// <summary>
    /// Presenter interface
    /// </summary>
    public interface IReceiptSummaryPresenter
    {
        /// <summary>
        /// Gets the new receipt command.
        /// </summary>
        /// <value>The new receipt command.</value>
        ICommand NewReceiptCommand { get; }

        /// <summary>
        /// Gets the amend receipt command.
        /// </summary>
        /// <value>The amend receipt command.</value>
        ICommand AmendReceiptCommand { get; }

        /// <summary>
        /// Gets the print receipt summary list command.
        /// </summary>
        /// <value>The print receipt summary list command.</value>
        ICommand PrintReceiptSummaryListCommand { get; }

        /// <summary>
        /// Gets the preview receipt summary list command.
        /// </summary>
        /// <value>The preview receipt summary list command.</value>
        ICommand PreviewReceiptSummaryListCommand { get; }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IReceiptSummaryView View { get; }

        /// <summary>
        /// Gets the display records.
        /// </summary>
        /// <value>The display records.</value>
        List<ReceiptSummaryDataRow> DisplayRecords { get; }
    }
    #endregion
}
