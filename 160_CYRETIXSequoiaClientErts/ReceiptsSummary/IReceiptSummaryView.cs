using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    #region Interface

    /// <summary>
    /// View interface
    /// </summary>
    public interface IReceiptSummaryView
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IReceiptSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// sets the display view.
        /// </summary>
        /// <param name="control">The control.</param>
        void SetDisplayView(Control control);
    }
    #endregion
}
