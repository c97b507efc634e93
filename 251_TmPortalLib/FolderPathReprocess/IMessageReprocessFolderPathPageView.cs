/*
 * Contract for the folder-path view: a Gateway string property, a method that fills its list from
 * FolderPathContentInformation items together with a path string, and one that receives its
 * presenter.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    public interface IMessageReprocessFolderPathPageView
    {
        #region Properties

        string Gateway { get; set; }

        #endregion

        #region Methods

        void SetListView(List<FolderPathContentInformation> listFolderPathContentInformation, string path);

        void SetFolderPathPresenter(IMessageReprocessFolderPathPagePresenter folderPathPagePresenter);

        #endregion
    }
}
