/*
 * Folder-path variant of the control presenter. Besides the shared control members, it exposes its
 * view and four commands: folder select, folder path selected, folder path refreshed and gateway
 * selected.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    public interface IMessageReprocessFolderPathPagePresenter : IMessageReprocessControlPresenter
    {
        #region Properties

        IMessageReprocessFolderPathPageView MessageReprocessFolderPathView { get; }
        ICommand FolderSelectCommand { get; }
        ICommand FolderPathSelected { get; }
        ICommand FolderPathRefreshed { get; }
        ICommand GatewaySelectedCommand { get; }

        #endregion
    }
}
