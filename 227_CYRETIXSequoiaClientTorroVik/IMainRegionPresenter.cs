using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.TorroVik
{
    public interface IMainRegionPresenter<TPagePresenter>
    {
        /// <summary>
        /// Gets the view for this control.
        /// </summary>
        ISplitViewControl<TPagePresenter> View { get; }

        /// <summary>
        /// Initialises the main presenter page with the information from the navigation tree node speceified.
        /// </summary>
        /// <remarks>
        /// For example, the inventory entities assigned to the supplied navigation tree node are displayed.
        /// </remarks>
        /// <param name="targetNode">The navigation tree node that has been opened.</param>
        void Initialise(INavigationFolderNode targetNode);
    }
}
