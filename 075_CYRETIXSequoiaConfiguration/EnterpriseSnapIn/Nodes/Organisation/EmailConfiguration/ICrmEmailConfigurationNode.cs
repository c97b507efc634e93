/*
 * Minimal node contract: a read-only scope node and a SetupChildNode call.
 */
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public interface ICrmEmailConfigurationNode
    {
        ScopeNode Node
        {
            get;
        }

        void SetupChildNode();
    }
}
