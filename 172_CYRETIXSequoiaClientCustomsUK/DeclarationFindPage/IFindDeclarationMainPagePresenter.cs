using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationFindPage
{
    /// <summary>
    /// Defines the behaviour for the main find page.
    /// </summary>
    public interface IFindDeclarationMainPagePresenter
    {
        /// <summary>
        /// Gets a reference to the host view.
        /// </summary>
        IQueryHostSplitViewControl<IFindDeclarationMainPagePresenter> View { get; }

        /// <summary>
        /// Initialises the view.
        /// </summary>
        /// <param name="caption">The caption to use aboove the search control.</param>
        /// <param name="title">The title to use on the find frame.</param>
        void Initialise(string caption, string title);
    }
}
