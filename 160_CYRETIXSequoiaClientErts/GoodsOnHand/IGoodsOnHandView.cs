using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Interface
    /// <summary>
    /// goods on hand view interface
    /// </summary>
    public interface IGoodsOnHandView
    {
        /// <summary>
        /// sets the display view.
        /// </summary>
        /// <param name="control">The control.</param>
        void SetDisplayView(Control control);

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IGoodsOnHandPresenter Presenter { get; set; }
    }
    #endregion
}
