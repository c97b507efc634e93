using System;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.GatewayHeader
{
    /// <summary>
    /// The Gateways node; the gateway snap-ins add their nodes below it (they extend its node type).
    /// </summary>
    [Serializable]
    [NodeType(GatewaySnapInConstants.GatewayHeaderNodeGuid)]
    public class GatewayHeaderNode : ScopeNode, IGatewayHeader
    {
        public GatewayHeaderNode()
        {
            SetupNode();
        }

        public void SetupNode()
        {
            DisplayName = "Gateways";
            ImageIndex = GatewaySnapInConstants.GatewayHeaderNodeImageIndex;
            SelectedImageIndex = GatewaySnapInConstants.GatewayHeaderNodeImageIndex;
        }
    }
}
