/*
 * Delegate type, not an event-args class, for SMTP configuration change handlers; it receives the
 * sender and the changed view object.
 */
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public delegate void SmtpConfigurationModifiedArgs(object sender, ISmtpConfigurationViewObject viewObject);
}
