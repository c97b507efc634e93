using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Interface

    /// <summary>
    /// presenter interface
    /// </summary>
    public interface IErtsEditorListPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        Control View { get; }

        /// <summary>
        /// Gets the new house command.
        /// </summary>
        /// <value>The new house command.</value>
        ICommand NewHouseCommand { get; }

        /// <summary>
        /// Gets the new split command.
        /// </summary>
        /// <value>The new split command.</value>
        ICommand NewSplitCommand { get; }

        /// <summary>
        /// Gets the copy house command.
        /// </summary>
        /// <value>The copy house command.</value>
        ICommand CopyHouseCommand { get; }

        /// <summary>
        /// Gets the open item command.
        /// </summary>
        /// <value>The open item command.</value>
        ICommand OpenItemCommand { get; }

        /// <summary>
        /// Gets the delete house command.
        /// </summary>
        /// <value>The delete house command.</value>
        ICommand DeleteHouseCommand { get; }

        /// <summary>
        /// Gets the delete split command.
        /// </summary>
        /// <value>The delete split command.</value>
        ICommand DeleteSplitCommand { get; }

        /// <summary>
        /// Gets the list presenter.
        /// </summary>
        /// <value>The GridPresenter.</value>
        IGridPresenter<ErtsInventory> ListPresenter { get; }

        /// <summary>
        /// Gets or sets the nav to parent view command.
        /// </summary>
        /// <value>The nav to parent view command.</value>
        ICommand RefreshParentViewCommand { get; set; }

        /// <summary>
        /// Setups the presenter.
        /// </summary>
        void SetupPresenter();

        /// <summary>
        /// Sets the grid data source.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="parentInventoryRecord">The parent inventory record.</param>
        void SetBindingSource(System.ComponentModel.IBindingList dataSource, ErtsInventory parentInventoryRecord);

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Sets the view mode.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        void SetViewMode(ErtsConsignmentViewMode viewMode);

        /// <summary>
        /// Afters the [view added].
        /// </summary>
        void AfterViewAdded();
    }
    #endregion
}
