/*
 * Carries one page of agent inventory records that have no linked job, plus a flag telling the
 * caller whether this page is the last one.
 */
namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts
{
	using System.Collections.Generic;

	public class FindAgentInventoriesNotLinkedToJobResult
	{
		public FindAgentInventoriesNotLinkedToJobResult()
		{
			this.UnassignedAgentInventories = new List<UnassignedAgentInventory>();
		}

		public bool IsLastPage { get; set; }
		public IList<UnassignedAgentInventory> UnassignedAgentInventories { get; set; }
	}
}
