/*
 * View contract the CRM presenter drives: binding a view object, receiving the presenter, showing
 * message boxes, loading the server configuration names through ServerConfiguration, and passing
 * one new name entry to UpdateServerConfigurationList.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public interface ICrmConfigurationView
    {
        void SetBindingSource(CrmConfigurationViewObject viewObject);

        void SetPresenter(ICrmConfigurationPresenter presenter);

        void ShowMessageBox(string message, string caption, MessageBoxIcon icon);

        void ServerConfiguration(IList<SmtpCrmConfigurationServerConfigurationNameViewObject> serverConfigurationNames);

        void UpdateServerConfigurationList(SmtpCrmConfigurationServerConfigurationNameViewObject newItem);
    }
}
