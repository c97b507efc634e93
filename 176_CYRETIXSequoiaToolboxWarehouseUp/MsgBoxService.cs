/*
 * Shows dialog messages in a WinForms message box, passing text before caption.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public class MsgBoxService : IDialogService
    {
        public void ShowMessageBox(string windowCaption, string messageText)
        {
            MessageBox.Show(messageText, windowCaption);
        }
    }
}
