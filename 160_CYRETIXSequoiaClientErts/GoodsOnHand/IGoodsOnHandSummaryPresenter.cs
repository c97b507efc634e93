using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Interface
    /// <summary>
    ///  the goods on hand summary presenter
    /// </summary>
    public interface IGoodsOnHandSummaryPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IGoodsOnHandSummaryView View { get; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();
    }
    #endregion
}
