/*
 * Contract for a child node in the MMC scope tree for SMTP basic authentication. It exposes its
 * parent and its own read-only scope nodes, plus a settable view object, entity provider, SMTP
 * configuration list and event aggregator that callers can assign.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.EmailConfiguration.SmtpBasicAuthenticationNode
{
    public interface ISmtpBasicAuthicationChildNode
    {
        ScopeNode ParentNode { get; }

        ScopeNode Node { get; }

        SmtpBasicAuthenticationViewObject ViewObject { get; set; }

        IDomainEntitiesProvider DomainEntitiesProvider { get; set; }

        IList<ISmtpConfiguration> SmtpConfigurations { get; set; }

        IEmailConfigurationEventAggregator EventAggregator { get; set; }
    }
}
