using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Public Interface

    /// <summary>
    /// Defines a presenter that is used in the goods on hand.
    /// </summary>
    public interface IErtsGoodsOnHandPagePresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        ISplitViewControl<IErtsGoodsOnHandPagePresenter> View { get; }

        /// <summary>
        /// Initializes presenter and view, etc.
        /// </summary>
        /// <param name="navigationNode">INavigation that present the account node.</param>
        void Initialise(INavigationFolderNode navigationNode);

    }
    #endregion
}
