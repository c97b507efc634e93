using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Interface

    /// <summary>
    /// interface to host subordinate control
    /// </summary>
    public interface IErtsSubordinateControlView
    {
        /// <summary>
        /// Sets the list presenter.
        /// </summary>
        /// <param name="control">The control.</param>
        void SetListView(Control control);

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        IErtsEditorListPresenter Presenter { get; set; }

        /// <summary>
        /// Hides buttons unsupported during the prearrival stage.
        /// </summary>
        void HideUnsupportedPrearrivalButtons();
    }
    #endregion
}
