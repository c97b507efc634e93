/*
 * View contract the presenter drives: bind a view object, receive its presenter, show a message
 * box with an icon, and make the name read-only.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    public interface ISmtpAzureAdAuthenticationView
    {
        void SetBindingSource(SmtpAzureAdAuthenticationViewObject viewObject);

        void SetPresenter(ISmtpAzureAdAuthenticationPresenter presenter);

        void ShowMessageBox(string message, string caption, MessageBoxIcon icon);

        void MakeNameReadOnly();
    }
}
