/*
 * Puts a folder browser dialog behind a single method that returns a string.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public interface IFolderBrowserDialogService
    {
        string ShowFolderBrowserDialog();
    }
}
