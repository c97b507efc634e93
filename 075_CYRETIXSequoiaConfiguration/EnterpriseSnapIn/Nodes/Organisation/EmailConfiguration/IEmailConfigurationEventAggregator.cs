/*
 * Shared hub for SMTP configuration changes: NotifySmtpClientUpserted receives an upserted view
 * object, and SmtpConfigurationModified lets nodes subscribe.
 */
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public interface IEmailConfigurationEventAggregator
    {
        void NotifySmtpClientUpserted(ISmtpConfigurationViewObject viewObject);

        event SmtpConfigurationModifiedArgs SmtpConfigurationModified;
    }
}
