/*
 * Read-only name and Guid identity over a wrapped SMTP configuration entity, which can be replaced
 * through the settable WrappedEntity.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    public interface ISmtpConfigurationViewObject
    {
        string Name
        {
            get;
        }

        Guid Id
        {
            get;
        }

        ISmtpConfiguration WrappedEntity
        {
            get;
            set;
        }
    }
}
