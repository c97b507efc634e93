// Written for the build: the interfaces MailboxChecker and ProcessSynchronousMessage implement (no file of the first commit
// declares them), with the members PollingCommunication and SynchronousCommunication use.
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;

namespace CYRETIX.Sequoia.Gateways.Mcp
{
    internal interface IMailboxChecker
    {
        event Action<McpGatewayStatus> StatusChanged;

        McpGatewayStatus Status { get; }

        void CheckForMessages(BadgeConfiguration badgeConfiguration);
    }

    internal interface IProcessSynchronousMessage
    {
        event Action<McpGatewayStatus> StatusChanged;

        McpGatewayStatus Status { get; }

        bool ProcessMessage(CargoMessage cargoMessage);
    }
}
