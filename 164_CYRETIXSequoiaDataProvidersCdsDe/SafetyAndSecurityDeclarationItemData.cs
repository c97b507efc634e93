/*
 * Settable per-item record with an item number and optional consignor, consignee and notify-party
 * ids, matching those party ids on the declaration record.
 */
using System;
using IModelSafetyAndSecurityDeclarationItemData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ISafetyAndSecurityDeclarationItemData;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
	internal class SafetyAndSecurityDeclarationItemData : IModelSafetyAndSecurityDeclarationItemData
	{
		public int ItemNumber { get; set; }
		/// <summary>
		/// Null means no item-level party is set.
		/// </summary>
		public Guid? ConsignorId { get; set; }
		public Guid? ConsigneeId { get; set; }
		public Guid? NotifyPartyId { get; set; }
	}
}
