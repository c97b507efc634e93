using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsConsignmentEditorHostView.
    /// </summary>
    public interface IConsignmentEditorPagePresenter
    {
        /// <summary>
        /// Gets the page order.
        /// </summary>
        /// <value>The page order.</value>
        int PageOrder { get; }

        /// <summary>
        /// Gets the page caption.
        /// </summary>
        /// <value>The page caption.</value>
        string PageCaption { get; }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        Control View { get; }

        /// <summary>
        /// Gets or sets the host presenter.
        /// </summary>
        /// <value>The host presenter.</value>
        IConsignmentEditorHostBasePresenter HostPresenter { get; set; }

        /// <summary>
        /// Sets the main binding source.
        /// </summary>
        /// <param name="mainBindingSource">The main binding source.</param>
        void SetMainBindingSource(BindingSource mainBindingSource);

        /// <summary>
        /// Sets up the presenter.
        /// </summary>
        void SetupPresenter(IPersistenceController persistenceController);

        /// <summary>
        /// Sets the view mode.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        void SetViewMode(ErtsConsignmentViewMode viewMode);

        /// <summary>
        /// Informs the presenter that the host is being closed.
        /// </summary>
        void HostClosed();
    }
    #endregion
}
