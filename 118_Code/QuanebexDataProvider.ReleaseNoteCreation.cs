/*
 * Turns a stored inventory record into domain objects in two ways: it creates and saves a release
 * note stamped with the print time, or it maps the record's receipts and their releases into a
 * tree of domain objects. Both methods first load the record by id through a fresh persistence
 * manager and fail with InvalidOperationException when it is missing. Any exception is logged as
 * an error and rethrown.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;
using Omu.ValueInjecter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    public partial class QuanebexDataProvider :
        IQuanebexDataProviderDevForce
    {
		public IQuanebexReleaseNote CreateReleaseNote(IQuanebexInventory quanebexInventory)
		{
			try
			{
				QuanebexReleaseNote quanebexReleaseNote;

				// The same manager both loads the record and saves the new note, so SaveChanges on
				// it persists what Create produced.
				var manager = GetPersistenceManager();
				var dataRecord = GetQuanebexInventoryRecordById(manager, quanebexInventory.Id);

				// A missing record is logged at debug level here and again as an error by the
				// catch below, because the rethrow passes through it.
				if (IsBusinessObjectNull(dataRecord))
				{
					Logger.Debug(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", quanebexInventory.Id));
					throw new InvalidOperationException(string.Format("QuanebexInventory record with ID [{0}] does not exist", quanebexInventory.Id));
				}

				quanebexReleaseNote = QuanebexReleaseNote.Create(dataRecord);
				// DateTime.Now is local server time, not UTC.
				quanebexReleaseNote.PrintedOn = DateTime.Now;

				Logger.Debug(x => x.Message("Save release note entry with ID {0}", quanebexReleaseNote.QuanebexReleaseNoteID));
				manager.SaveChanges();

				Logger.Debug(x => x.Message("Create release note domain object"));
				var releaseNote = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexReleaseNote>();

				//map released note object
				releaseNote.InjectFrom(quanebexReleaseNote);
				// InjectFrom copies only properties whose names and types match, so the key
				// fields, spelled "ID" on the record and "Id" on the domain object, are set by
				// hand.
				releaseNote.Id = quanebexReleaseNote.QuanebexReleaseNoteID;
				releaseNote.QuanebexInventoryId = quanebexReleaseNote.QuanebexInventoryID;
				releaseNote.QuanebexDeliveryId = quanebexReleaseNote.QuanebexDeliveryID;

				return releaseNote;
			}
			catch (Exception ex)
			{
				// The bare throw keeps the original stack trace after logging.
				Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				throw;
			}
		}

		public IEnumerable<IQuanebexInventoryReceipt> GetInventoryReceipts(IQuanebexInventory quanebexInventory)
		{
			try
			{
				List<IQuanebexInventoryReceipt> inventoryReceiptsToReturn;

				var manager = GetPersistenceManager();
				var dataRecord = GetQuanebexInventoryRecordById(manager, quanebexInventory.Id);

				if (IsBusinessObjectNull(dataRecord))
				{
					Logger.Debug(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", quanebexInventory.Id));
					throw new InvalidOperationException(string.Format("No QuanebexInventory with ID [{0}] exists in database", quanebexInventory.Id));
				}

				// A record with no receipts yields an empty list, not null.
				inventoryReceiptsToReturn = new List<IQuanebexInventoryReceipt>();
				foreach (var quanebexInventoryReceipt in dataRecord.QuanebexInventoryReceipts)
				{
					Logger.Debug(x => x.Message("Creating domain object for QuanebexInventoryReceipt ID [{0}]", quanebexInventoryReceipt.QuanebexInventoryReceiptID));
					// Each domain receipt is created with the record's key, then its matching
					// properties are copied and the differently spelled keys are set explicitly.
					var replyInventoryReceipt = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventoryReceipt>(quanebexInventoryReceipt.QuanebexInventoryReceiptID);
					replyInventoryReceipt.InjectFrom(quanebexInventoryReceipt);
					replyInventoryReceipt.QuanebexInventoryId = quanebexInventoryReceipt.QuanebexInventoryID;
					replyInventoryReceipt.QuanebexReceiptId = quanebexInventoryReceipt.QuanebexReceiptID;
					replyInventoryReceipt.QuanebexWarehouseLocationId = quanebexInventoryReceipt.QuanebexWarehouseLocationID;

					// Releases are nested under their own receipt, so the result mirrors the
					// record's receipt-to-release hierarchy, for example two receipts with three
					// and zero releases give two items holding three and zero children.
					foreach (var quanebexInventoryRelease in quanebexInventoryReceipt.QuanebexInventoryReleases)
					{
						Logger.Debug(x => x.Message("Creating domain object for QuanebexInventoryRelease ID [{0}]", quanebexInventoryRelease.QuanebexInventoryReleaseID));
						var replyInventoryRelease = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventoryRelease>(quanebexInventoryRelease.QuanebexInventoryReleaseID);
						replyInventoryRelease.InjectFrom(quanebexInventoryRelease);
						replyInventoryRelease.QuanebexInventoryReceiptId = quanebexInventoryRelease.QuanebexInventoryReceiptID;
						replyInventoryRelease.QuanebexReleaseNoteId = quanebexInventoryRelease.QuanebexReleaseNoteID;

						Logger.Debug(x => x.Message("Associating QuanebexInventoryRelease ID [{0}] with QuanebexInventoryReceipt ID [{1}]", quanebexInventoryRelease.QuanebexInventoryReleaseID, quanebexInventoryReceipt.QuanebexInventoryReceiptID));
						replyInventoryReceipt.QuanebexInventoryReleases.Add(replyInventoryRelease);
					}

					inventoryReceiptsToReturn.Add(replyInventoryReceipt);
				}

				Logger.Debug(x => x.Message("Returning [{0}] QuanebexInventoryReceipts", inventoryReceiptsToReturn.Count));
				return inventoryReceiptsToReturn;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				throw;
			}
		}
	}
}
