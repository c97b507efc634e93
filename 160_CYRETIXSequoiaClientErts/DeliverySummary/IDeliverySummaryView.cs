using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    #region Interface

    /// <summary>
    /// View interface
    /// </summary>
    public interface IDeliverySummaryView
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IDeliverySummaryPresenter Presenter { get; set; }

        /// <summary>
        /// sets the display view.
        /// </summary>
        /// <param name="control">The control.</param>
        void SetDisplayView(Control control);
    }
    #endregion
}
