using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Interface
    /// <summary>
    /// interface for the goods on hand summary detail
    /// </summary>
    public interface IGoodsOnHandSummaryView
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IGoodsOnHandSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        IBindingList DataSource { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        int Height { get; set; }
    }
    #endregion
}
