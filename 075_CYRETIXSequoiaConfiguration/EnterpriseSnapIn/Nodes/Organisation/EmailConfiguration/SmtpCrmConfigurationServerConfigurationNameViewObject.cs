/*
 * Wraps one SMTP configuration as a list item whose Name and ToString both read the entity's Name,
 * so list controls display it and the presenter matches duplicates by that name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Email;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration
{
    public class SmtpCrmConfigurationServerConfigurationNameViewObject
    {
        public ISmtpConfiguration WrappedEntity { get; }

        public string Name => WrappedEntity.Name;

        public SmtpCrmConfigurationServerConfigurationNameViewObject(ISmtpConfiguration smtpConfiguration)
        {
            WrappedEntity = smtpConfiguration;
        }

        public override string ToString()
        {
            return WrappedEntity.Name;
        }
    }
}
