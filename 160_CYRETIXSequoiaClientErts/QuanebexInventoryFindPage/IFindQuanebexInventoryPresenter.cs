using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Erts.QuanebexInventoryFindPage
{
    public interface IFindQuanebexInventoryPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IQueryHostSplitViewControl<IFindQuanebexInventoryPresenter> View { get; }

        /// <summary>
        /// Initializes the specified caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="title">The title.</param>
        void Initialise(string caption, string title);
    }
}
