using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
	{
		public void CreateNewSplitRecords(IQuanebexInventory quanebexInventory)
		{
			var persistenceManager = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();

			var parentErtsInventory = persistenceManager.GetEntity<ErtsInventory>(
				ErtsInventoryQueries.GetErtsInventory(quanebexInventory.ShedCode, quanebexInventory.ShedLocation, quanebexInventory.AirWaybillPrefix,
				                         quanebexInventory.AirWaybillMaster, quanebexInventory.AirWaybillHouse, null), QueryStrategy.DataSourceOnly);

			if (parentErtsInventory == null || parentErtsInventory.IsNullEntity)
			{
				Logger.Debug(x => x.Message("No matching record found - returning null"));
				throw new InvalidOperationException(Resources.NoMatchingErtsInventoryErrorMessage);
			}

			// Order split records by AWB split reference (sequence does not have to start at 01), 
			// the first call to AddSubordinate creates two split rows; each further split record gets a row from 
			// another call to AddSubordinate, and each split record is mapped directly onto a persistent record
			var orderedSplits = quanebexInventory.SubordinateRecords.OrderBy(x => x.AirWaybillSplitReference).ToList();

			var newSplits = parentErtsInventory.AddSubordinate();
			var firstSplitRecord = orderedSplits.FirstOrDefault(x => x.AirWaybillSplitReference == newSplits[0].AirWaybillSplitReference);
			var secondSplitRecord = orderedSplits.FirstOrDefault(x => x.AirWaybillSplitReference == newSplits[1].AirWaybillSplitReference);

			BusinessObjectModelMapper.PopulateSplitErtsInventoryFromDomainObject(newSplits[0], firstSplitRecord);
			BusinessObjectModelMapper.PopulateSplitErtsInventoryFromDomainObject(newSplits[1], secondSplitRecord);

			if (orderedSplits.Count > 2)
			{
				for (int i = 2; i < orderedSplits.Count; i++)
				{
					// add the split record so that it is part of the record set when subsequently trying to call 'AddSubordinate' again
					var nextSplit = parentErtsInventory.AddSubordinate()[0];

					var splitDomainObject = orderedSplits.FirstOrDefault(s => s.AirWaybillSplitReference == nextSplit.AirWaybillSplitReference);

					BusinessObjectModelMapper.PopulateSplitErtsInventoryFromDomainObject(nextSplit, splitDomainObject);
				}
			}

			// validate the parent record so that it includes any new subordinates which have been added.
			var validationResults = parentErtsInventory.ValidateThis(FailedValidationType.Error).ToArray();

			if (validationResults.Any())
			{
				var validationErrors = validationResults.Select(failedValidationResult => failedValidationResult.ErrorMessage).ToList();

				throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault { ValidationErrors = validationErrors },
				                                              new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
			}

			// save
			persistenceManager.SaveChanges();
		}

		public void UpdateSplitRecords(List<IQuanebexInventory> splitRecords)
		{
			var orderedSplitRecords = splitRecords.OrderBy(x => x.AirWaybillSplitReference).ToList();

			var persistenceManager = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();

			// we only require data from the first record in the QuanebexInventory array to find the parent and split records
			var inventoryToFind = orderedSplitRecords.First();

			Logger.Debug(x => x.Message("Fetching ErtsInventory Shed [{0}] Airport [{1}] Prefix [{2}] Master [{3}] House [{4}]", inventoryToFind.ShedCode, inventoryToFind.ShedLocation, inventoryToFind.AirWaybillPrefix, inventoryToFind.AirWaybillMaster, inventoryToFind.AirWaybillHouse));
			var parentErtsInventory = persistenceManager.GetEntity<ErtsInventory>(ErtsInventoryQueries.GetErtsInventory(inventoryToFind.ShedCode, inventoryToFind.ShedLocation, inventoryToFind.AirWaybillPrefix, inventoryToFind.AirWaybillMaster, inventoryToFind.AirWaybillHouse, null), QueryStrategy.DataSourceOnly);

			if (parentErtsInventory == null || parentErtsInventory.IsNullEntity)
			{
				Logger.Debug(x => x.Message("No matching record found"));
				throw new InvalidOperationException(Resources.NoMatchingErtsInventoryErrorMessage);
			}

			if (!parentErtsInventory.ChildErtsInventories.Any())
			{
				Logger.Debug(x => x.Message("Parent record found but has no existing splits to maintain"));
				throw new InvalidOperationException(Resources.ErtsInventoryHasNoSplitsErrorMessage);
			}


			var undeletedRecords = orderedSplitRecords.Where(x => x.PiecesExpected > 0).ToArray();

			// check if only one split reference remains, meaning all splits are to be deleted.
			if (undeletedRecords.Count() == 1)
			{
				DeleteAllSplits(parentErtsInventory.ChildErtsInventories.FirstOrDefault(x => x.AirWaybillSplitReference == undeletedRecords.First().AirWaybillSplitReference));
			}
			else
			{
				UpdateSplits(orderedSplitRecords, parentErtsInventory);
			}

			// validate now so that it includes any add/updates/deletes of children.
			var validationResults = parentErtsInventory.ValidateThis(FailedValidationType.Error).ToArray();

			if (validationResults.Any())
			{
				var validationErrors = validationResults.Select(failedValidationResult => failedValidationResult.ErrorMessage).ToList();

				throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault { ValidationErrors = validationErrors },
				                                              new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
			}

			// save
			persistenceManager.SaveChanges();
		}

		private static void DeleteAllSplits(ErtsInventory ertsInventory)
		{
			if (ertsInventory.DetermineSplitDeletionScope() == DeleteSplits.All)
			{
				ertsInventory.DeleteSplit(DeleteSplits.All);
			}
			else
			{
				var validationResult = new QuanebexValidationFault
				                       {
				                       	ValidationErrors = new List<string>
				                       	                   {
				                       	                   	Resources.CustomsStatusPreventsSplitsDeletionErrorMessage
				                       	                   }
				                       };

				throw new FaultException<QuanebexValidationFault>(validationResult, new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
			}
		}

		private static void UpdateSplits(List<IQuanebexInventory> splitRecords, ErtsInventory parentErtsInventory)
		{
			// look through the existing splits (ErtsInventoryDataRow.ChildErtsInventories) and see if the new split record 
			// exists as a persistent record, if not add a new record and populate the persistent record from the new split record.
			// Only perform this step if the child record is not 0 pieces, since pieces will only be 0 for children
			// which are to be deleted.
			foreach (var splitRecord in splitRecords.Where(x => x.PiecesExpected > 0))
			{
				var foundRecord = parentErtsInventory.ChildErtsInventories.Any(x => x.AirWaybillSplitReference == splitRecord.AirWaybillSplitReference);

				if (!foundRecord)
				{
					// call AddSubordinate so the new, unsaved child is part of the parent record set, ready for processing any subsequent new (unsaved)
					// child records
					var newErtsInventory = parentErtsInventory.AddSubordinate()[0];

					// check that the new child record's split reference matches the reference of the split record being iterated over.
					// if the references are different it means that there has been an error in assigning split references
					// as new split records have been added, or duplicate records have been passed through for processing.
					if (newErtsInventory.AirWaybillSplitReference == splitRecord.AirWaybillSplitReference)
					{
						BusinessObjectModelMapper.PopulateSplitErtsInventoryFromDomainObject(newErtsInventory, splitRecord);
					}
					else
					{
						Logger.Debug(x => x.Message("Process failed - attempted to created new split record out of sequence"));

						var erroMessage = string.Format(Resources.SplitReferenceNumberMismatchErrorMessage, splitRecord.AirWaybillSplitReference, newErtsInventory.AirWaybillSplitReference);

						var validationResult = new QuanebexValidationFault
						                       	{
						                       		ValidationErrors = new List<string>
						                       		                   {
						                       		                   	erroMessage
						                       		                   }
						                       	};

						throw new FaultException<QuanebexValidationFault>(validationResult,
						                                              new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
					}
				}
			}

			ProcessUpdatesOnExistingSplitRecords(splitRecords, parentErtsInventory);
		}
	}
}
