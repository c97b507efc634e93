/*
 * Maps Quanebex inventory records, with their release notes and nested subordinate records, onto
 * domain objects, and marks a release note as printed. The update method copies same-named
 * properties with ValueInjecter, then sets ids and foreign keys by hand, resolves the previous
 * shed through the lookup service and records the inter-shed removal id. Its subordinate step
 * calls back into it, so a whole tree of records is mapped by recursion. GetPersistenceManager
 * gives each caller a fresh transactional PersistenceManager, which UpdateReleaseNotePrinted uses
 * to load, change and save one note.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DevForce.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using Omu.ValueInjecter;
using System.Transactions;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	/// <summary>
	/// DevForce data provider for the Quanebex module. 
	/// </summary>
	/// <remarks>
	/// This is a partial implementation of <see cref="IQuanebexDataProviderDevForce"/> for the Quanebex module.
	/// As other parts of functionality are added to the module, physically partially implement them in
	/// their own files to generalise functionality and to keep similar code together.
	/// </remarks>
	public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
	{
		/// <summary>
		/// Updates the quanebex inventory record domain object from the given data record.
		/// </summary>
		/// <param name="domainObject">The domain object.</param>
		/// <param name="quanebexInventoryRecord">The quanebex inventory record.</param>
		private void UpdateDomainObjectFromQuanebexInventoryRecord(IQuanebexInventory domainObject, QuanebexInventory quanebexInventoryRecord)
		{
			// Null house and split references are logged as empty text.
			Logger.Debug(x => x.Message("Mapping property values for ID [{0}] [{1}-{2} {3} {4}]",
			                            quanebexInventoryRecord.QuanebexInventoryID,
			                            quanebexInventoryRecord.AirWaybillPrefix,
			                            quanebexInventoryRecord.AirWaybillMaster, quanebexInventoryRecord.AirWaybillHouse ?? "",
			                            quanebexInventoryRecord.AirWaybillSplitReference ?? ""));

			// InjectFrom copies only properties whose names and types match. The record's keys end
			// in ID while the domain properties end in Id, so they are not copied, and the
			// assignments below fill them.
			domainObject.InjectFrom(quanebexInventoryRecord);

			// Foreign key values

			((IUniqueIdentifier) domainObject).Id = quanebexInventoryRecord.QuanebexInventoryID;
			// These run after InjectFrom, so where a name does match, the value set here is the
			// one kept.
			domainObject.ParentQuanebexInventoryId = quanebexInventoryRecord.ParentQuanebexInventoryID;
			domainObject.OriginLocationId = quanebexInventoryRecord.OriginLocationID;
			domainObject.DestinationLocationId = quanebexInventoryRecord.DestinationLocationID;
			domainObject.BadgeId = quanebexInventoryRecord.BadgeID;
			domainObject.SdcCodeId = quanebexInventoryRecord.SdcCodeID;
			domainObject.CarrierId = quanebexInventoryRecord.CarrierID;
			domainObject.NominatedAgentId = quanebexInventoryRecord.NominatedAgentID;
			domainObject.CustomsStatusId = quanebexInventoryRecord.CustomsStatusID;
			domainObject.QuanebexInventoryStatusId = quanebexInventoryRecord.QuanebexInventoryStatusID;
			domainObject.BorderTransportModeId = quanebexInventoryRecord.BorderTransportModeID;
			domainObject.ConsignmentCategoryId = quanebexInventoryRecord.ConsignmentCategoryID;
			domainObject.ConsignmentStateId = quanebexInventoryRecord.ConsignmentStateID;

			domainObject.MovementReferenceNumber = quanebexInventoryRecord.MovementReferenceNumber;

			// The lookup runs only when the previous shed is not a null entity. Otherwise
			// PreviousShed keeps whatever value it already had.
			if (!quanebexInventoryRecord.PreviousShed.IsNullEntity)
			{
				// Fetches the shed lookup whose Id matches the record's ShedID, passed as a filter
				// string with the id quoted.
				domainObject.PreviousShed = m_LookupService.GetSingleLookup<IShedLookup>("Id = '{0}'", quanebexInventoryRecord.PreviousShed.ShedID);
			}

			// Tests for both a null reference and a null entity, so InterShedRemovalId is set only
			// when a removal record is attached.
			if (!IsBusinessObjectNull(quanebexInventoryRecord.InterShedRemoval))
			{
				domainObject.InterShedRemovalId = quanebexInventoryRecord.InterShedRemoval.Id;
			}

			// Runs for every record, including each subordinate reached by recursion, so nested
			// records get their release notes too.
			MapRelatedReleaseNotesToDomainObject(quanebexInventoryRecord, domainObject);
			MapSubordinateRecordsToDomainObject(quanebexInventoryRecord, domainObject);
		}

		private void MapRelatedReleaseNotesToDomainObject(QuanebexInventory quanebexInventoryRecord, IQuanebexInventory domainObject)
		{
			foreach (QuanebexReleaseNote releaseNote in quanebexInventoryRecord.QuanebexReleaseNotes)
			{
				Guid relatedReleaseNoteId = releaseNote.QuanebexReleaseNoteID;
				Logger.Debug(x => x.Message("Creating new IQuanebexReleaseNote domain object for related QuanebexInventory ID [{0}]", relatedReleaseNoteId));
				// Each note becomes a new domain entity created for its own id. It is filled the
				// same way as the inventory: injection first, then keys.
				IQuanebexReleaseNote relatedDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexReleaseNote>(relatedReleaseNoteId);

				// Internal objects
				relatedDomainObject.InjectFrom(releaseNote);
		
				// Foreign keys
				relatedDomainObject.Id = releaseNote.QuanebexReleaseNoteID;
				relatedDomainObject.QuanebexInventoryId = releaseNote.QuanebexInventoryID;
				relatedDomainObject.QuanebexDeliveryId = releaseNote.QuanebexDeliveryID;

				Logger.Debug(x => x.Message("Adding related QuanebexReleaseNote domain object with ID [{0}] to parent domain object [{1}]", relatedReleaseNoteId, domainObject.Id));
				domainObject.ReleaseNotes.Add(relatedDomainObject);
			}
		}

		/// <summary>
		/// Maps subordinate records for given record.
		/// </summary>
		/// <param name="quanebexInventoryRecord">The QuanebexInventory DevForce record.</param>
		/// <param name="domainObject">The IQuanebexInventory domain object which the subordinate objects should be added to.</param>
		void MapSubordinateRecordsToDomainObject(QuanebexInventory quanebexInventoryRecord, IQuanebexInventory domainObject)
		{
			foreach (QuanebexInventory subordinateRecord in quanebexInventoryRecord.SubordinateRecords)
			{
				Guid subordinateQuanebexInventoryID = subordinateRecord.QuanebexInventoryID;
				Logger.Debug(x => x.Message("Creating new subordinate IQuanebexInventory domain object for QuanebexInventory ID [{0}]", subordinateQuanebexInventoryID));

				// The child is added to SubordinateRecords before its values are mapped. The
				// recursive call then fills it, including its own notes and subordinates.
				IQuanebexInventory subordinateDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>(subordinateQuanebexInventoryID);
				Logger.Debug(x => x.Message("Adding subordinate domain object with ID [{0}] to parent domain object [{1}]", subordinateQuanebexInventoryID, domainObject.Id));
				domainObject.SubordinateRecords.Add(subordinateDomainObject);

				// Set\map the values
				UpdateDomainObjectFromQuanebexInventoryRecord(subordinateDomainObject, subordinateRecord);
			}
		}

		private PersistenceManager GetPersistenceManager()
		{
			Logger.Debug("Creating PersistenceManager...");
			// A new PersistenceManager is created on every call, so each caller works on its own
			// manager.
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

			// The settings ask for a DTC transaction at ReadCommitted isolation with a one-minute
			// timeout. IsTransactional makes saves use them by default.
			var transactionSettings = new TransactionSettings(UseDTCOption.RequiredAlways, IsolationLevel.ReadCommitted, TimeSpan.FromMinutes(1));

			persistenceManager.DefaultSaveOptions.TransactionSettings = transactionSettings;
			persistenceManager.DefaultSaveOptions.IsTransactional = true;
			
			return persistenceManager;
		}

		private bool IsBusinessObjectNull(Entity entityToCheck)
		{
			// True for a plain null reference as well as for a null entity, so callers need not
			// test both.
			return (entityToCheck == null) || (entityToCheck.IsNullEntity);
		}

		public void UpdateReleaseNotePrinted(Guid releaseNoteId)
		{
			try
			{
				Logger.Debug(x=>x.Message("Updating release note to indicate printed, Id: {0}", releaseNoteId));
				PersistenceManager pm = GetPersistenceManager();

				// Query on QuanebexReleaseNoteID
				var query = new RdbQuery(typeof(QuanebexReleaseNote),
				                       QuanebexReleaseNoteDataRow.QuanebexReleaseNoteIDEntityColumn,
				                       EntityQueryOp.EQ, releaseNoteId);

				EntityList<QuanebexReleaseNote> releaseNotes = pm.GetEntities<QuanebexReleaseNote>(query);

				// Zero matches and more than one match both throw, so exactly one note must have
				// the id.
				if(releaseNotes.Count != 1)
				{
					throw new InvalidOperationException(string.Format("Unable to find a release note for id: {0}", releaseNoteId));
				}

				var releaseNote = releaseNotes[0];
				releaseNote.HasBeenPrinted = true;
				// PrintedOn takes the local time of the machine running this code.
				releaseNote.PrintedOn = DateTime.Now;

				pm.SaveChanges();
			}
			catch (Exception ex)
			{
				// The InvalidOperationException above is logged here as well. The bare throw
				// rethrows the original exception with its stack trace.
				Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
				throw;
			}
		}
	}
}
