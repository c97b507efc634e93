/*
 * Shows modal message boxes. Both overloads take the caption before the text and pass them to
 * MessageBox.Show in the reverse order it expects.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public class MsgBoxService : IDialogService
    {
        public void ShowMessageBox(string windowCaption, string messageText)
        {
            MessageBox.Show(messageText, windowCaption);
        }

        public DialogResult ShowMessageBox(string windowCaption, string messageText, MessageBoxButtons messageBoxButtons)
        {
            return MessageBox.Show(messageText, windowCaption, messageBoxButtons);
        }
    }
}
