/*
 * Puts message-box display behind an interface. One overload only shows a caption and text; the
 * other also takes the buttons and returns a DialogResult.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper
{
    public interface IDialogService
    {
        void ShowMessageBox(string windowCaption, string messageText);
        
        DialogResult ShowMessageBox(string windowCaption, string messageText, MessageBoxButtons messageBoxButtons);
    }
}
