/*
 * Contract for an SMTP Azure AD authentication child node: its own and parent scope nodes, the
 * edited view object, a domain entities provider, the SMTP configurations and the shared email
 * event aggregator.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.AzureAdAuthenticationNode
{
    public interface ISmtpAzureAdAuthenticationChildNode
    {
        ScopeNode ParentNode { get;}
        ScopeNode Node { get; }
        SmtpAzureAdAuthenticationViewObject ViewObject { get; set; }

        IDomainEntitiesProvider DomainEntitiesProvider { get; set; }

        IList<ISmtpConfiguration> SmtpConfigurations { get; set; }
        IEmailConfigurationEventAggregator EventAggregator { get; set; }
    }
}
