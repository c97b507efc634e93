using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
    #region Chief Public Interface

    /// <summary>
    /// ErtsConsignmentPagePresenter public interface.
    /// </summary>
    public interface IErtsConsignmentPagePresenter
    {
        /// <summary>
        /// Initializes presenter and view, etc.
        /// </summary>
        /// <param name="navigationNode">INavifationNode persent the account node.</param>
        void Initialise(INavigationFolderNode navigationNode);

        /// <summary>
        /// Gets the main page view.
        /// </summary>
        /// <value>The view.</value>
        ISplitViewControl<IErtsConsignmentPagePresenter> View { get; }

        /// <summary>
        /// Gets or sets the open command.
        /// </summary>
        /// <value>The open command.</value>
        ICommand OpenCommand { get; set; }

        /// <summary>
        /// Gets the list presenter.
        /// </summary>
        /// <value>The GridPresenter.</value>
        IGridPresenter<ErtsInventoryListViewObject> ListPresenter { get; }
    }
    #endregion
}
