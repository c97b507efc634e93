namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    /// <summary>
    /// Contract for a navigation bar view.
    /// </summary>
    internal interface INavigationBarView
    {
        /// <summary>
        /// Gets the name of the active item.
        /// </summary>
        string ActiveItemName { get; }

        /// <summary>
        /// Sets the presenter that this view will talk to.
        /// </summary>
        INavigationBarPresenter Presenter { set; }
    }
}
