/*
 * A list view that adds no columns beyond those of MmcListView.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn
{
    [Serializable]
    public class McpGatewayListView: MmcListView
    {
        protected override void AddAdditionalColumns()
        {
        }
    }
}
