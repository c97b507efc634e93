namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Transactions;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.Properties;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DevForce.Filtering;
    using CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators;
    using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// QuanebexDataProvider type contains all the functionality for the data access for Quanebex 
    /// Inventory, Splits, Build up, Batch   
    /// operations and also provide search functionality
    /// </summary>
    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        /// <summary>
        /// Method for process on existing split records
        /// </summary>
        /// <param name="splitRecords">list of split record</param>
        /// <param name="parentErtsInventory">parent ErtsInventory</param>
        private static void ProcessUpdatesOnExistingSplitRecords(List<IQuanebexInventory> splitRecords, ErtsInventory parentErtsInventory)
        {
            var splitsToProcess = parentErtsInventory.ChildErtsInventories.ToArray();
            foreach (var existingSplit in splitsToProcess)
            {
                if (existingSplit.IsRecordDeleted)
                {
                    continue;
                }

                // we only need to work out what to do with 
                // the split record if it has expected
                // pieces on it

                if (existingSplit.PiecesExpected == null || existingSplit.PiecesExpected == 0)
                {
                    continue;
                }

                // first thing we do is use linq to 
                // find the split record with the
                // same reference number from the
                // backing store as the one we are looking at
                var correspondingSplitRecord = splitRecords.FirstOrDefault(
                    x => x.AirWaybillSplitReference == existingSplit.AirWaybillSplitReference);

                // if we didn't find a record in our 
                // list I want to throw the proper exception
                // something more specific than the default FaultException handling

                if (correspondingSplitRecord == null)
                {
                    var errorMessage = string.Format(
                        Resources.MissingExpectedSplitReferenceNumberErrorMessage, 
                        existingSplit.AirWaybillSplitReference);
                    throw new FaultException<QuanebexValidationFault>(
                        new QuanebexValidationFault { ValidationErrors = new List<string> { errorMessage } },
                        new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
                }

                // we found a record, check if the
                // number of pieces expected has 
                // changed to 0
                // if it has we want to delete the split
                // otherwise we want to call the method
                // to update
                if (correspondingSplitRecord.PiecesExpected == 0)
                {
                    try
                    {
                        existingSplit.DeleteSplit(DeleteSplits.Current);
                    }
                    catch (InvalidOperationException ex)
                    {
                        Logger.Error(x => x.Message("Failed to delete split").Exception(ex));

                        var errorMessage = string.Format(Resources.UnableToDeleteSplitXBecauseYErrorMessage, existingSplit.AirWaybillSplitReference, ex.Message);
                        throw new FaultException<QuanebexValidationFault>(
                            new QuanebexValidationFault { ValidationErrors = new List<string> { errorMessage } },
                            new FaultReason(Resources.QuanebexRecordHasValidationErrorsMessage));
                    }
                }
                else
                {
                    BusinessObjectModelMapper.PopulateSplitErtsInventoryFromDomainObject(existingSplit, correspondingSplitRecord);
                }
            }
        }
        
        /// <summary>
        /// GetQuanebexInventorySummary which intended to be used in summary grids for searching
        /// criteria, final totals etc  
        /// This operation will initially be called with a null key somewhere 
        /// in the first page of the search results.
        /// Then it will keep being called with the most recently used
        /// key until a client determines it has enough records to show or 
        /// that it has reached the end of the results set.
        /// </summary>
        /// <param name="sequoiaQuery">The query with all the search criteria</param>
        /// <param name="key">The key to start the page from. We get ALL records greater than the supplied key.</param>
        /// <returns>
        /// IList of IQuanebexInventorySummary
        /// </returns>
        public IList<IQuanebexInventorySummary> GetQuanebexInventorySummary(ISequoiaQuery sequoiaQuery, string key)
        {
            var query = new RdbQuery(typeof(ListErtsInventoryView), ListErtsInventoryViewDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            // Set the filter criteria
            var filterCommandText = m_Converter.ConvertQueryObject(sequoiaQuery);
            var qp = new QueryParser();
            qp.AddFilterClausesToQuery(ref query, filterCommandText);

            if (!string.IsNullOrEmpty(key))
            {
                // join the previous filter
                query.AddClause(ListErtsInventoryViewDataRow.KeyEntityColumn, EntityQueryOp.GT, key);
                query.AddOperator(EntityBooleanOp.And);
            }

            // now order by the key so we know what is passed back
            query.AddOrderBy(ListErtsInventoryViewDataRow.KeyEntityColumn);

            var pagedRdbQuery = new PagedRdbQuery(query);

            // page size is the most we can bring back
            pagedRdbQuery.PageSize = 1000;
            pagedRdbQuery.PagesShouldOverlap = false;

            return GetEntities(pagedRdbQuery);
        }

        /// <summary>
        /// SetFinalisationDetails Method marks a record as having finalisation notes set
        /// and possibly as being finalised
        /// </summary>
        /// <param name="quanebexInventoryId">The Id of the QUANEBEXInventory Record we're working with</param>
        /// <param name="finalisationDateTime">If null, only the notes will be set, else the record will be marked as finalised</param>
        /// <param name="notes">The text for the finalisation notes</param>
        /// <param name="userId">The id of the user who is modifying this record</param>
        public void SetFinalisationDetails(Guid quanebexInventoryId, DateTime? finalisationDateTime, string notes, Guid userId)
        {
            Logger.Debug(x => x.Message("Received a request to set finalisation details for QUANEBEX Inventory with ID: [{0}]", quanebexInventoryId));

            var query = new RdbQuery(typeof(QuanebexInventory), QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn, EntityQueryOp.EQ, quanebexInventoryId);
            var manager = this.GetPersistenceManager();
            var businessObject = manager.GetEntity<QuanebexInventory>(query, QueryStrategy.DataSourceOnly);

            if (businessObject.IsNullEntity)
            {
                Logger.Error(x => x.Message("No business object found with ID: [{0}]", quanebexInventoryId));
                return;
            }

            businessObject.FinalisationNotes = notes;
            businessObject.ModifiedBy = userId;
            businessObject.ModifiedOn = DateTime.Now;
            businessObject.Finalised = finalisationDateTime;

            Logger.Debug(x => x.Message("Saving changes for QUANEBEX Inventory with ID: [{0}]", quanebexInventoryId));

            manager.SaveChanges();
        }

        /// <summary>
        /// Gets the finalisation notes saved against the record.
        /// </summary>
        /// <param name="quanebexInventoryId">The QUANEBEX inventory id.</param>
        /// <returns>
        /// Returns the finalisation notes
        /// </returns>
        public string GetFinalisationNotes(Guid quanebexInventoryId)
        {
            Logger.Debug(x => x.Message("Received a request to get finalisation notes for QUANEBEX Invenrtory with ID: [{0}]", quanebexInventoryId));

            var query = new RdbQuery(typeof(QuanebexInventory), QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn, EntityQueryOp.EQ, quanebexInventoryId);
            var manager = this.GetPersistenceManager();
            var businessObject = manager.GetEntity<QuanebexInventory>(query, QueryStrategy.DataSourceOnly);

            Logger.Debug(x => x.Message("Returning finalisation notes for QUANEBEX Invenrtory with ID: [{0}]", quanebexInventoryId));

            return businessObject.FinalisationNotes;
        }
        
        /// <summary>
        /// Method receive goods.
        /// </summary>
        /// <param name="quanebexInventoryDomain">Domain class of type IQuanebexInventory</param>
        /// <returns>List of IFailedValidationResult</returns>
        public List<IFailedValidationResult> SetNumberPiecesReceived(IQuanebexInventory quanebexInventoryDomain)
        {
            try
            {
                var manager = this.GetPersistenceManager();

                var businessObject = this.GetErtsInventoryRecordById(manager, quanebexInventoryDomain.Id);

                if (IsBusinessObjectNull(businessObject))
                {
                    Logger.Warn(x => x.Message("QuanebexInventory record with ID [{0}] does not exist", quanebexInventoryDomain.Id));
                    throw new InvalidOperationException(string.Format("No matching inventory record found matching ID: {0}", quanebexInventoryDomain.Id));
                }

                var errorMessages = businessObject.CanReceiveGoods().ToList();

                if (errorMessages.Any())
                {
                    Logger.Debug(x => x.Message("Unable to receive goods due to broken validation rules"));
                    return errorMessages;
                }

                // If Number Of Pieces Received is equal to number of pieces expected then set Status1Set to DateTime.Now
                if (quanebexInventoryDomain.PiecesExpected == quanebexInventoryDomain.PiecesReceived)
                {
                    quanebexInventoryDomain.Status1Set = DateTime.Now;
                }

                // Upadte QuaneBex inventory record.
                errorMessages = this.UpdateErtsInventoryRecordFromDomainObjectWithPiecesReceived(businessObject, quanebexInventoryDomain).ToList();

                if (errorMessages.Any())
                {
                    Logger.Debug(x => x.Message("Unable to receive goods due to broken Bussiness object Model field validation rules"));
                    return errorMessages;
                }

                Logger.Debug(
                    x => x.Message("Saving changes to QuanebexInventory ID [{0}]", quanebexInventoryDomain.Id));
                manager.SaveChanges();
            }
            catch (PersistenceManagerSaveException ex)
            {
                Logger.Error(x => x.Message("Error occurred during save").Exception(ex));
                throw new InvalidOperationException("Error occurred during save", ex);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while attempting to receive goods").Exception(ex));
                throw;
            }

            return null;
        }
    }
}
