using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    public interface INavigationFolderEditorPresenter : IModalDialogPresenter
    {
        INavigationFolderEditorView View { get; }

        /// <summary>
        /// Gets or sets the save command.
        /// </summary>
        /// <value>The save command.</value>
        ICommand SaveCommand { get; set; }

        /// <summary>
        /// Shows the edit folder dialog.
        /// </summary>
        /// <param name="navigationNode">The navigation node.</param>
        /// <param name="treeNavigationPanelPresenter">The call back presenter</param>
        void ShowEditFolderDialog(
            INavigationFolderNode navigationNode,
            ITreeNavigationPanelPresenter treeNavigationPanelPresenter);

        /// <summary>
        /// Shows the create folder dialog.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <param name="treeNavigationPanelPresenter">The call back presenter</param>
        void ShowCreateFolderDialog(
            INavigationFolderNode parentNode,
            ITreeNavigationPanelPresenter treeNavigationPanelPresenter);
    }
}
