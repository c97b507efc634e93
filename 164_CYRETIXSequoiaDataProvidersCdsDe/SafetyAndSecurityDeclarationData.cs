/*
 * Settable declaration record exposed through the contracts-model interface. It holds an id,
 * reference numbers, status and timestamps, optional party ids, party names and a list of item
 * records, all as auto-properties with no logic.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using IModelSafetyAndSecurityDeclarationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ISafetyAndSecurityDeclarationData;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
	internal class SafetyAndSecurityDeclarationData : IModelSafetyAndSecurityDeclarationData
	{
		public Guid SafetyAndSecurityDeclarationId { get; set; }
		public string LocalReferenceNumber { get; set; }
		public string MovementReferenceNumber { get; set; }
		/// <summary>
		/// The code and the description are separate settable values, so neither is updated from
		/// the other.
		/// </summary>
		public int StatusCode { get; set; }
		public string StatusDescription { get; set; }
		/// <summary>
		/// This is a non-nullable DateTime, so it reads as DateTime.MinValue until it is set.
		/// </summary>
		public System.DateTime StatusDateTime { get; set; }
		/// <summary>
		/// A null id means that party is absent, which is different from a Guid.Empty value.
		/// </summary>
		public Guid? ConsignorId { get; set; }
		public Guid? ConsigneeId { get; set; }
		public Guid? CarrierId { get; set; }
		public Guid? PersonLodgingEnsId { get; set; }
		public Guid? NotifyPartyId { get; set; }
		/// <summary>
		/// Typed by the item interface, so any implementation can be stored, for example
		/// SafetyAndSecurityDeclarationItemData. It is null until assigned.
		/// </summary>
		public IList<ISafetyAndSecurityDeclarationItemData> Items { get; set; }
		public string TraderReference { get; set; }
		public string ConsignorName { get; set; }
		public string ConsigneeName { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public Guid? LastSubmittingUserId { get; set; }
    }
}
