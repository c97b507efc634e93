using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public class FolderBrowserDialogService : IFolderBrowserDialogService
    {
        /// <summary>
        /// Asks for a folder; null when the user cancels
        /// </summary>
        public string ShowFolderBrowserDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }
    }
}
