using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryBehaviour
{
	internal static class AgentInventoryConsignmentType
	{
		public static ConsignmentCategory DetermineConsignmentCategory(AgentInventory recordToCheck)
		{
			bool isSuperior = !BusinessObjectFunctions.IsBusinessObjectNull(recordToCheck.AgentInventory);
			bool hasChildren = recordToCheck.AgentInventories.Count > 0;
			var manager = ((Entity) recordToCheck).PersistenceManager;

			if (!isSuperior)
			{
				if (recordToCheck.IsPreArrival.HasValue && recordToCheck.IsPreArrival.Value)
				{
					return DetermineConsignmentCategoryForPreArrivalSuperior(hasChildren, manager);
				}
				else
				{
					return DetermineConsignmentCategoryForSuperior(recordToCheck, hasChildren, manager);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(recordToCheck.AirWaybillSplitReference))
				{
					return DetermineConsignmentCategoryForSplitRecord(recordToCheck, manager);
				}

				return DetermineConsignmentCategoryForHouseRecord(recordToCheck, manager);
			}
		}

		private static ConsignmentCategory DetermineConsignmentCategoryForSplitRecord(AgentInventory inventory, PersistenceManager manager)
		{
			// Determine whether or not the split is basic or house...
			if (string.IsNullOrEmpty(inventory.AgentInventory.AirWaybillHouse))
			{
				return ConsignmentCategoryDataRow.SplitBasicConsignment(manager);
			}

			return ConsignmentCategoryDataRow.SplitHouseConsignment(manager);
		}

		private static ConsignmentCategory DetermineConsignmentCategoryForHouseRecord(AgentInventory inventory, PersistenceManager manager)
		{
			// TO AVOID having to either pass down an IsPreArrivalFlag or add to superior/child record
			// we'll have to just check if there is a house if not, check the split ref.
			if (inventory.IsPreArrival.HasValue)
			{
				if (inventory.IsPreArrival.Value)
				{
					return ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager);
				}
			}
			if (!string.IsNullOrEmpty(inventory.AirWaybillSplitReference))
			{
				return ConsignmentCategoryDataRow.SplitHouseConsignment(manager);
			}

			return ConsignmentCategoryDataRow.HouseConsignment(manager);
		}

		private static ConsignmentCategory DetermineConsignmentCategoryForPreArrivalSuperior(bool hasChildren, PersistenceManager manager)
		{
			if (!hasChildren)
			{
				return ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager);
			}

			return ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager);
		}

		private static ConsignmentCategory DetermineConsignmentCategoryForSuperior(AgentInventory recordToCheck, bool hasChildren, PersistenceManager manager)
		{
			if (hasChildren)
			{
				// Check if the child has a split reference (as there's no house reference on a master record to check)
				if (!string.IsNullOrEmpty(recordToCheck.AgentInventories[0].AirWaybillSplitReference))
				{
					return ConsignmentCategoryDataRow.BasicConsignment(manager);
				}
				return ConsignmentCategoryDataRow.MasterConsignment(manager);
			}

			if (!string.IsNullOrEmpty(recordToCheck.AirWaybillHouse))
			{
				return DetermineConsignmentCategoryForHouseRecord(recordToCheck, recordToCheck.PersistenceManager);
			}
			if (!string.IsNullOrEmpty(recordToCheck.AirWaybillSplitReference))
			{
				return DetermineConsignmentCategoryForSplitRecord(recordToCheck, recordToCheck.PersistenceManager);
			}

			// NOTE: By default, we'll return basic
			return ConsignmentCategoryDataRow.BasicConsignment(manager);
		}
	}
}
