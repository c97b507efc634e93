using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public class SaveFileDialogService : ISaveFileDialogService
    {
        /// <summary>
        /// Asks for the file to save to; null when the user cancels
        /// </summary>
        public string SaveFileService()
        {
            using (var dialog = new SaveFileDialog { Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*" })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
