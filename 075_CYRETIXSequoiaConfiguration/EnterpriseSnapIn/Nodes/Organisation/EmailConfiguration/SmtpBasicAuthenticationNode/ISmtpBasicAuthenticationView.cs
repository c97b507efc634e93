/*
 * View contract the basic authentication presenter drives: bind a view object, receive the
 * presenter, show a message box with an icon, and make the name read-only.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    public interface ISmtpBasicAuthenticationView
    {
        void SetBindingSource(SmtpBasicAuthenticationViewObject viewObject);

        void SetPresenter(ISmtpBasicAuthenticationPresenter presenter);

        void ShowMessageBox(string message, string caption, MessageBoxIcon icon);

        void MakeNameReadOnly();
    }
}
