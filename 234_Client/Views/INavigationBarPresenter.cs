using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    /// <summary>
    /// Contract for a navigation bar presenter.
    /// </summary>
    internal interface INavigationBarPresenter
    {
        /// <summary>
        /// Gets the view that this presenter is responsible for.
        /// </summary>
        INavigationBarView View { get; }

        /// <summary>
        /// Gets a command to indicate that the presenter's view has collapsed.
        /// </summary>
        ICommand ViewCollapsed { get; }

        /// <summary>
        /// Gets a command to indicate that the presenter's view has expanded.
        /// </summary>
        ICommand ViewExpanded { get; }
    }
}
