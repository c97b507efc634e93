/*
 * Moves Quanebex release data between domain entities and persistence business objects.
 * ReleaseGoods loads a release note and copies the caller's values onto it. It then links each
 * given inventory receipt to that note through a new inventory release and saves once at the end.
 * GetReleaseNote and GetInventoryReceipt work the other way: they load a business object by key,
 * return null when it is absent, and map it into a domain entity built by
 * m_DomainEntitiesProvider. Each method calls GetPersistenceManager at its start, logs any
 * exception as an error and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
	{
		/// <summary>
		/// This is a method that releases
		/// <see cref="IQuanebexInventoryReceipt"/> entities
		/// </summary>
		/// <param name="quanebexInventoryReceipts">
		/// The Quanebex inventory receipt entites
		/// </param>
		/// <param name="releaseNote">The release note</param>
		public void ReleaseGoods(IEnumerable<IQuanebexInventoryReceipt> quanebexInventoryReceipts, IQuanebexReleaseNote releaseNote)
		{
			// SaveChanges is the last step, so any exception raised earlier in this block means
			// this method never calls it.
			try
			{
				// Fetch the release note from the datastore and copy the
				// values of the releaseNote entity into it
				var persistenceManager = GetPersistenceManager();
				// This persistenceManager is passed to every lookup below, and it is also the one
				// whose SaveChanges ends the method.
				var quanebexReleaseNoteBusinessObject = GetQuanebexReleaseNoteById(persistenceManager, releaseNote.Id);
                if (IsBusinessObjectNull(quanebexReleaseNoteBusinessObject))
                {
                    Logger.Debug(x => x.Message("QuanebexReleaseNote record with ID [{0}] does not exist", releaseNote.Id));
                    // A missing note is an error here, while GetReleaseNote returns null for the
                    // same case. The outer catch logs this exception and rethrows it.
                    throw new InvalidOperationException(string.Format("No QuanebexReleaseNote with ID [{0}] exists in database", releaseNote.Id));
                }
                // InjectFrom copies properties whose names and types match from releaseNote onto
                // the stored note, overwriting those values before the save.
                quanebexReleaseNoteBusinessObject.InjectFrom(releaseNote);

                // Receipts are handled in sequence order. An empty sequence creates no releases,
                // but the note's injected values are still saved.
                foreach (var quanebexInventoryReceipt in quanebexInventoryReceipts)
                {
                    // Fetch the inventory receipt entities
                    var quanebexInventoryReceiptBusinessObject =
                        GetQuanebexInventoryReceiptById(persistenceManager, quanebexInventoryReceipt.Id);
                    // One unknown receipt ID aborts the whole call, including releases already
                    // created for earlier receipts, because SaveChanges is never reached.
                    if (IsBusinessObjectNull(quanebexInventoryReceiptBusinessObject))
                    {
                        Logger.Debug(
                            x =>
                            x.Message("QuanebexInventoryReceipt record with ID [{0}] does not exist",
                                      quanebexInventoryReceipt.Id));
                        throw new InvalidOperationException(
                            string.Format("No QuanebexInventoryReceipt with ID [{0}] exists in database",
                                          quanebexInventoryReceipt.Id));
                    }
                    // Create an QuanebexInventoryRelease entity that relates the
                    // QuanebexReleaseNote and QuanebexInventoryReceipt entities
                    var newRelease = QuanebexInventoryRelease.Create(quanebexReleaseNoteBusinessObject, quanebexInventoryReceiptBusinessObject,
                        quanebexInventoryReceiptBusinessObject.PiecesReceived.HasValue
                            ? quanebexInventoryReceiptBusinessObject.PiecesReceived.Value
                            : 0);
                    // The piece count passed to Create is the receipt's PiecesReceived, or 0 when
                    // it is null. For example, a receipt with 12 pieces received gives 12, and an
                    // unset count gives 0.
                    Logger.Debug(
                        x =>
                        x.Message(
                            "New QuanebexInventoryRelease record created with ID [{0}], linking QuanebexReleaseNote ID [{1}] and QuanebexInventoryReceipt ID [{2}] with number of pieces [{3}]",
                            newRelease.QuanebexInventoryReleaseID, quanebexReleaseNoteBusinessObject.QuanebexReleaseNoteID,
                            quanebexInventoryReceiptBusinessObject.QuanebexInventoryReceiptID, newRelease.PiecesDelivered));
                }

				// There is a single save for the note update and all new releases, made only after
				// every receipt has been found.
				Logger.Debug("Saving changes");

				// Save the results
				persistenceManager.SaveChanges();
			}
			catch (Exception ex)
			{
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				// A bare throw rethrows the original exception with its stack trace, so callers
				// see the real failure after it has been logged.
				throw;
			}
		}

		/// <summary>
		/// Returns the release note for the key as a domain entity, together with its inventory
		/// releases, or null when no such note is stored.
		/// </summary>
		public IQuanebexReleaseNote GetReleaseNote(Guid releaseNotePrimaryKey)
		{
			try
			{
				// Fetch the release note for its primary key;
				var persistenceManager = GetPersistenceManager();
				Logger.Debug(_ => _.Message("Fetches the release note for the primary key {0}", releaseNotePrimaryKey));
				var quanebexReleaseNoteBusinessObject = GetQuanebexReleaseNoteById(persistenceManager, releaseNotePrimaryKey);
                if (IsBusinessObjectNull(quanebexReleaseNoteBusinessObject))
                {
                    Logger.Debug(x => x.Message("QuanebexReleaseNote record with ID [{0}] does not exist", releaseNotePrimaryKey));
                    // Unlike ReleaseGoods, a missing record is not treated as an error here. The
                    // caller receives null.
                    return null;
                }

				Logger.Debug("Map the release note business object to domain object");
				var sequoiaQuanebexReleaseNote = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexReleaseNote>(quanebexReleaseNoteBusinessObject.QuanebexReleaseNoteID);
				sequoiaQuanebexReleaseNote.InjectFrom(quanebexReleaseNoteBusinessObject);
				// These keys are set by hand because the business object names them with an ID
				// suffix and the domain entity uses Id. InjectFrom matches names exactly, so it
				// does not carry them across.
				sequoiaQuanebexReleaseNote.Id = quanebexReleaseNoteBusinessObject.QuanebexReleaseNoteID;
				sequoiaQuanebexReleaseNote.QuanebexInventoryId = quanebexReleaseNoteBusinessObject.QuanebexInventoryID;
				sequoiaQuanebexReleaseNote.QuanebexDeliveryId = quanebexReleaseNoteBusinessObject.QuanebexDeliveryID;

				// Each stored inventory release is mapped the same way as the note: create by ID,
				// inject matching properties, set the differently named keys, and append it to the
				// note's collection.
				foreach (var quanebexInventoryReleaseBusinessObject in quanebexReleaseNoteBusinessObject.QuanebexInventoryReleases)
				{
                    // The ID is copied into a local before it is used by the logging lambda.
                    var quanebexInventoryReleaseId = quanebexInventoryReleaseBusinessObject.QuanebexInventoryReleaseID;
                    Logger.Debug(x => x.Message("Creating domain object for QuanebexInventoryRelease ID [{0}]", quanebexInventoryReleaseId));
                    var sequoiaQuanebexInventoryRelease = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventoryRelease>(quanebexInventoryReleaseBusinessObject.QuanebexInventoryReleaseID);
					sequoiaQuanebexInventoryRelease.InjectFrom(quanebexInventoryReleaseBusinessObject);
					sequoiaQuanebexInventoryRelease.QuanebexInventoryReceiptId = quanebexInventoryReleaseBusinessObject.QuanebexInventoryReceiptID;
					sequoiaQuanebexInventoryRelease.QuanebexReleaseNoteId = quanebexInventoryReleaseBusinessObject.QuanebexReleaseNoteID;

					sequoiaQuanebexReleaseNote.QuanebexInventoryReleases.Add(sequoiaQuanebexInventoryRelease);
				}

				return sequoiaQuanebexReleaseNote;
			}
			catch (Exception ex)
			{
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Gets inventory receipt object for the given primary key
		/// </summary>
		/// <param name="inventoryReceiptPrimaryKey">Inventory receipt primary key</param>
		public IQuanebexInventoryReceipt GetInventoryReceipt(Guid inventoryReceiptPrimaryKey)
		{
			try
			{
				// Fetch the inventory receipt for its primary key;
				var persistenceManager = GetPersistenceManager();
				Logger.Debug(_ => _.Message("Fetches the inventory receipt for the primary key {0}", inventoryReceiptPrimaryKey));
				var quanebexInventoryReceiptBusinessObject = GetQuanebexInventoryReceiptById(persistenceManager, inventoryReceiptPrimaryKey);
                if (IsBusinessObjectNull(quanebexInventoryReceiptBusinessObject))
                {
                    Logger.Debug(x => x.Message("QuanebexInventoryReceipt record with ID [{0}] does not exist", inventoryReceiptPrimaryKey));
                    return null;
                }

				Logger.Debug("Map the inventory receipt business object to domain object");
				// Unlike the release note, this entity is created without an ID. Its Id is
				// assigned from QuanebexInventoryReceiptID just below.
				var sequoiaQuanebexInventoryReceipt = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventoryReceipt>();
				sequoiaQuanebexInventoryReceipt.InjectFrom(quanebexInventoryReceiptBusinessObject);
				sequoiaQuanebexInventoryReceipt.Id = quanebexInventoryReceiptBusinessObject.QuanebexInventoryReceiptID;
				sequoiaQuanebexInventoryReceipt.QuanebexInventoryId = quanebexInventoryReceiptBusinessObject.QuanebexInventoryID;
				sequoiaQuanebexInventoryReceipt.QuanebexWarehouseLocationId = quanebexInventoryReceiptBusinessObject.QuanebexWarehouseLocationID;
				sequoiaQuanebexInventoryReceipt.QuanebexReceiptId = quanebexInventoryReceiptBusinessObject.QuanebexReceiptID;

				// Only the receipt itself is mapped. No related collections are filled in.
				return sequoiaQuanebexInventoryReceipt;
			}
			catch (Exception ex)
			{
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				throw;
			}
		}
	}
}
