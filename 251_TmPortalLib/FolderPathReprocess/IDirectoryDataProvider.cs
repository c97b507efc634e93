/*
 * Contract for supplying FolderPathContentInformation lists through four methods named All, Today,
 * LastHours and Empty, each returning a List.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    public interface IDirectoryDataProvider
    {
        #region Methods

        List<FolderPathContentInformation> All();
        List<FolderPathContentInformation> Today();
        List<FolderPathContentInformation> LastHours();
        List<FolderPathContentInformation> Empty();

        #endregion
    }
}
