using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog
{
    /// <summary>
    /// View for use in <see cref="IDefaultLookupContentPresenter"/>.
    /// </summary>
    public interface IDefaultLookupContentView
    {
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        IDefaultLookupContentPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the grid view control.
        /// </summary>
        /// <param name="gridView">Grid view.</param>
        void SetGridView(Control gridView);
        /// <summary>
        /// Sets the initial filter to be in the lookup dialog filter textbox.
        /// </summary>
        /// <param name="filter">Intial filter.</param>
        void SetInitialFilter(string filter);
        /// <summary>
        /// Sets the title and description of the lookup dialog.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="description">Description.</param>
        void SetDialogTitleAndDescription(string title, string description);
        /// <summary>
        /// Sets the dialog's size, if any.
        /// </summary>
        /// <param name="height">Height.</param>
        /// <param name="width">Width.</param>
        void SetDialogSize(int height, int width);

        /// <summary>
        /// Sets focus to the grid view control.
        /// </summary>
        void SetFocusToGrid();
    }
}
