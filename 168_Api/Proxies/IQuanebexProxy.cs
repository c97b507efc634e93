/*
 * Contract for maintaining Quanebex inventory consignment records. Create, update and delete take
 * a credential. Lookups go either by primary key or by a six-part key of prefix, master, house,
 * split, shed code and location. Other operations update central inventory by key, maintain split
 * records from a parent, convert a basic record to a consolidation and arrive a pre-arrival
 * record.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using System;

namespace CYRETIX.Sequoia.Api.Proxies
{
	public interface IQuanebexProxy
	{
		IQuanebexInventory CreateQuanebexInventoryConsignment(IQuanebexInventory consignmentToCreate, ICredential credential);

		void UpdateQuanebexInventoryConsignment(IQuanebexInventory consignmentToUpdate, ICredential credential);

		void DeleteQuanebexInventoryConsignment(Guid primaryKey, ICredential credential);

		IQuanebexInventory GetQuanebexInventoryConsignment(Guid primaryKey);

		IQuanebexInventory GetQuanebexInventoryConsignment(
			string prefix,
			string master,
			string house,
			string split,
			string shedCode,
			string location
		);

		void UpdateCentralInventory(Guid primaryKey);

		void MaintainSplitRecords(IQuanebexInventory parentQuanebexInventory, ICredential credential);

		void ConvertToConsolidation(IQuanebexInventory basicQuanebexInventory);

		void ArrivePreArriveRecord(IQuanebexInventory preArrivalRecord);
	}
}
