/*
 * Fills the view object by copying, via ValueInjecter's InjectFrom, the agent inventory properties
 * whose names and types match properties on this class.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Controls.WinForms.CommonControls.Interface;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary
{
    public class JobCostingAgentInventoryEntitySummaryViewObject : ViewObject
    {
        [Autoguard]
        public JobCostingAgentInventoryEntitySummaryViewObject(IAgentInventoryBase agentInventory)
        {
            this.InjectFrom(agentInventory);
        }
    }
}
