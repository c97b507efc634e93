using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    #region Interface

    /// <summary>
    /// Presenter interface
    /// </summary>
    public interface IDeliverySummaryPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IDeliverySummaryView View { get; }

        /// <summary>
        /// Gets the open.
        /// </summary>
        /// <value>The open.</value>
        ICommand OpenDeliveryCommand { get; }

        /// <summary>
        /// Gets the display records.
        /// </summary>
        /// <value>The display records.</value>
        List<DeliverySummaryDataRow> DisplayRecords { get; }
    }
    #endregion
}
