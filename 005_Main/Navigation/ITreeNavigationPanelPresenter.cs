/*
 * Drives a navigation folder tree. Intialise takes the caption, module and context menu URIs, plus
 * a command to run when the selected node changes. The refresh and add methods push node updates
 * to View, and the commands cover creating and deleting folders, showing properties, folder
 * changes and the context menu.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Navigation
{
    public interface ITreeNavigationPanelPresenter
    {
        ITreeNavigationPanelView View { get; }

        void Intialise(string caption, string moduleUri, string contextMenuUri, ICommand navigationNodeChangedCommand);

        void RefreshNodes();

        void RefreshNode(INavigationFolderNode navigationFolderNode);

        void AddNodeToView(INavigationFolderNode navigationFolderNode);

        ICommand NewFolderCommand { get; }

        ICommand DeleteFolderCommand { get; }

        ICommand ShowPropertiesCommand { get; }

        ICommand FolderChangedCommand { get; }

        ICommand ShowContextMenuCommand { get; }
    }
}
