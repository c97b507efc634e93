/*
 * Extends the CRM email node contract with a settable list of server configuration name view
 * objects and the shared email event aggregator.
 */
using System.Collections.Generic;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public interface ICrmConfigurationNode : ICrmEmailConfigurationNode
    {
        List<SmtpCrmConfigurationServerConfigurationNameViewObject> SmtpAuthenticationViewObjects
        {
            get;set;
        }

        IEmailConfigurationEventAggregator EventAggregator
        {
            get;set;
        }
    }
}
