/*
 * Plain data holder for one agent inventory record with no job, identified by its Guid and by its
 * air waybill master, house and split references.
 */
namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts
{
	using System;

	public class UnassignedAgentInventory
	{
		public Guid AgentInventoryId { get; set; }
		public string AirWaybillMaster { get; set; }
		public string AirWaybillHouse { get; set; }
		public string AirWaybillSplitReference { get; set; }
		public string Shed { get; set; }
		public string Origin { get; set; }
		public string Destination { get; set; }
		public string GoodsDescription { get; set; }
		public DateTime CreatedOn { get; set; }
	}
}
