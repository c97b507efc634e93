/*
 * Relays SMTP configuration upserts to subscribers: NotifySmtpClientUpserted raises
 * SmtpConfigurationModified with the aggregator as sender, and does nothing when no handler is
 * attached.
 */
using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public class EmailConfigurationEventAggregator : IEmailConfigurationEventAggregator
    {
        public void NotifySmtpClientUpserted(ISmtpConfigurationViewObject viewObject)
        {
            SmtpConfigurationModified?.Invoke(this, viewObject);
        }

        public event SmtpConfigurationModifiedArgs SmtpConfigurationModified;
    }
}
