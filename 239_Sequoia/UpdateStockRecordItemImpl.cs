/*
 * Applies an edited stock record item to the database: it loads the stored stock item and its
 * owner party, copies matching properties from the incoming data onto them with ValueInjecter, and
 * writes both back. It then brings the child rows (an optional associated stock item, AI
 * statements, documents and stock removals) in line with the incoming collections by inserting,
 * updating or deleting rows. Every helper works on the single IDatabase that UpdateStockRecordItem
 * opens, inside the scope returned by Enlist(). Where the caller supplies Guid.Empty as a key, a
 * new key comes from GuidComb.NewComb.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    internal class UpdateStockRecordItemImpl
    {
        /// <summary>
        /// Shared by all instances and static helpers, and keyed to this class through reflection
        /// on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        public UpdateStockRecordItemImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Throws InvalidOperationException when no stock item row has the given ID. The owner,
        /// associated item, AI statements, documents and removals are then written in that order.
        /// </summary>
        internal void UpdateStockRecordItem(IStockRecordItemData stockRecordItemData)
        {
            Logger.Debug(x => x.Message("Updating StockItem with ID [{0}]", stockRecordItemData.StockItemId));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var editableStockItemPoco = database.SingleOrDefault<EditableStockItemPoco>("WHERE [StockItemID] = @0", stockRecordItemData.StockItemId);

                if (editableStockItemPoco == null)
                {
                    throw new InvalidOperationException(string.Format("StockItem record with primary key [{0}] does not exist", stockRecordItemData.StockItemId));
                }

                // Fetched with the stored OwnerId before InjectFrom runs, so the party looked up
                // is the one the row currently points at.
                var storedOwner = database.SingleOrDefault<StockPartyPoco>("WHERE [StockPartyID] = @0", editableStockItemPoco.OwnerId);

                // InjectFrom copies only properties whose names and types match, so any incoming
                // field without a same-named property on the POCO is ignored.
                editableStockItemPoco.InjectFrom(stockRecordItemData);

                editableStockItemPoco.ModifiedOn = DateTime.Now;
                // The row version is incremented by hand on every update, e.g. a stored 3 is
                // written back as 4.
                editableStockItemPoco.RowVersion = editableStockItemPoco.RowVersion + 1;

                storedOwner.InjectFrom(stockRecordItemData.Owner);
                // Resets OwnerId to the key of the party just loaded, so the item keeps pointing
                // at that row even if injection copied another owner ID onto it.
                editableStockItemPoco.OwnerId = storedOwner.StockPartyId;

                database.Update(storedOwner);
                database.Update(editableStockItemPoco);

                // A null associated item leaves any stored associated row untouched; it is never
                // deleted here.
                if (stockRecordItemData.AssociatedStockItem != null)
                {
                    UpsertAssociatedStockItem(database, stockRecordItemData);
                }

                // Each Manage call fetches the stored children for this stock item, upserts the
                // incoming ones and deletes the stored ones the caller left out.
                ManageAiStatements(database, stockRecordItemData);

                ManageDocuments(database, stockRecordItemData);

                ManageRemovals(database, stockRecordItemData);
            }
        }

        /// <summary>
        /// Guid.Empty as the associated item's ID means insert; any other ID means update. First
        /// throws if that ID has no row.
        /// </summary>
        private void UpsertAssociatedStockItem(IDatabase database, IStockRecordItemData stockRecordItemData)
        {
            Logger.Debug(x => x.Message("Processing upsert of Associated stock item for StockItemID: [{0}]", stockRecordItemData.StockItemId));
            if (stockRecordItemData.AssociatedStockItem.AssociatedStockItemId == Guid.Empty)
            {
                //insert
                Logger.Debug(x => x.Message("Associated stock item doesn't exist yet for StockItemID: [{0}]", stockRecordItemData.StockItemId));
                var storedAssociatedStockItem = new AssociatedStockItemPoco();

                storedAssociatedStockItem.InjectFrom(stockRecordItemData.AssociatedStockItem);

                var primaryKey = GuidComb.NewComb();

                storedAssociatedStockItem.AssociatedStockItemId = primaryKey;
                // The parent link is forced to the stock item being updated, whatever value
                // injection copied.
                storedAssociatedStockItem.StockItemId = stockRecordItemData.StockItemId;

                Logger.Debug(x => x.Message("About to insert AssociatedStockItem with ID: [{0}] for StockItemID: [{1}]", stockRecordItemData.AssociatedStockItem.AssociatedStockItemId, stockRecordItemData.StockItemId));
                database.Insert(storedAssociatedStockItem);
            }
            else
            {
                //update
                Logger.Debug(x => x.Message("About to fetch existing AssociatedStockItem with ID: [{0}]", stockRecordItemData.AssociatedStockItem.AssociatedStockItemId));
                var storedAssociatedStockItem =
                    database.First<AssociatedStockItemPoco>("WHERE [AssociatedStockItemID] = @0", stockRecordItemData.AssociatedStockItem.AssociatedStockItemId);

                storedAssociatedStockItem.InjectFrom(stockRecordItemData.AssociatedStockItem);

                Logger.Debug(x => x.Message("About to update AssociatedStockItem with ID: [{0}] for StockItemID: [{1}]", stockRecordItemData.AssociatedStockItem.AssociatedStockItemId, stockRecordItemData.StockItemId));
                database.Update(storedAssociatedStockItem);
            }
        }

        /// <summary>
        /// Matches incoming and stored statements by ID. Example: stored {A, B} and incoming {A,
        /// Empty} give an update of A, an insert under a new comb key, and a delete of B.
        /// </summary>
        private void ManageAiStatements(IDatabase database, IStockRecordItemData stockRecordItemData)
        {
            var databaseAiStatements = database.Fetch<StockItemAiStatementPoco>("WHERE [StockItemID] = @0", stockRecordItemData.StockItemId);

            foreach (var aiStatementData in stockRecordItemData.StockItemAiStatements)
            {
                var existingAiStatement = databaseAiStatements.FirstOrDefault(x => x.StockItemAiStatementId.Equals(aiStatementData.StockItemAiStatementId));

                if (existingAiStatement != null)
                {
                    existingAiStatement.InjectFrom(aiStatementData);
                    Logger.Debug(x => x.Message("Updating StockItemAiStatement with ID [{0}]", existingAiStatement.StockItemAiStatementId));
                    database.Update(existingAiStatement);
                }
                else
                {
                    // An incoming non-empty ID that is not stored is inserted under that same ID
                    // rather than rejected.
                    var primaryKey = aiStatementData.StockItemAiStatementId.Equals(Guid.Empty) ? GuidComb.NewComb() : aiStatementData.StockItemAiStatementId;

                    var storedAiStatement = new StockItemAiStatementPoco();
                    storedAiStatement.InjectFrom(aiStatementData);
                    storedAiStatement.StockItemAiStatementId = primaryKey;

                    Logger.Debug(x => x.Message("Creating new StockItemAiStatement with ID [{0}]", primaryKey));
                    database.Insert(storedAiStatement);
                }
            }

            // The candidates come from the list fetched before the inserts, so rows just inserted
            // under generated keys can never be chosen. ToArray fixes the set before any delete
            // runs.
            var aiStatementsToDelete = databaseAiStatements.Where(x => !stockRecordItemData.StockItemAiStatements.Any(y => y.StockItemAiStatementId.Equals(x.StockItemAiStatementId))).ToArray();

            foreach (var aiStatementToDelete in aiStatementsToDelete)
            {
                Logger.Debug(x => x.Message("Deleting StockItemAiStatement with ID [{0}]", aiStatementToDelete.StockItemAiStatementId));
                database.Delete(aiStatementToDelete);
            }
        }

        /// <summary>
        /// Follows the same fetch, upsert and delete pattern as ManageAiStatements, applied to
        /// documents.
        /// </summary>
        private void ManageDocuments(IDatabase database, IStockRecordItemData stockRecordItemData)
        {
            var databaseDocuments = database.Fetch<StockItemDocumentPoco>("WHERE [StockItemID] = @0", stockRecordItemData.StockItemId);

            foreach (var documentData in stockRecordItemData.StockItemDocuments)
            {
                var existingDocument = databaseDocuments.FirstOrDefault(x => x.StockItemDocumentId.Equals(documentData.StockItemDocumentId));

                if (existingDocument != null)
                {
                    existingDocument.InjectFrom(documentData);
                    Logger.Debug(x => x.Message("Updating StockItemDocument with ID [{0}]", existingDocument.StockItemDocumentId));
                    database.Update(existingDocument);
                }
                else
                {
                    var primaryKey = documentData.StockItemDocumentId.Equals(Guid.Empty) ? GuidComb.NewComb() : documentData.StockItemDocumentId;

                    var storedDocument = new StockItemDocumentPoco();
                    storedDocument.InjectFrom(documentData);
                    storedDocument.StockItemDocumentId = primaryKey;

                    Logger.Debug(x => x.Message("Creating new StockItemDocument with ID [{0}]", primaryKey));
                    database.Insert(storedDocument);
                }
            }

            var documentsToDelete = databaseDocuments.Where(x => !stockRecordItemData.StockItemDocuments.Any(y => y.StockItemDocumentId.Equals(x.StockItemDocumentId))).ToArray();

            foreach (var documentToDelete in documentsToDelete)
            {
                Logger.Debug(x => x.Message("Deleting StockItemDocument with ID [{0}]", documentToDelete.StockItemDocumentId));
                database.Delete(documentToDelete);
            }
        }

        #region StockRemoval

        private void ManageRemovals(IDatabase database, IStockRecordItemData stockRecordItemData)
        {
            // Rows in the RemovalStateID named here are left out of the fetch, so they are never
            // updated or deleted. An incoming removal with the same ID finds no match and goes to
            // CreateRemoval.
            var databaseStockRemoval = database.Fetch<StockRemovalPoco>("WHERE [StockItemID] = @0 AND [RemovalStateID] <> '976110C4-F7D4-4316-9A3E-920ABFF2F363'", stockRecordItemData.StockItemId);

            foreach (var removalData in stockRecordItemData.StockRemovals)
            {
                var existingRemoval = databaseStockRemoval.FirstOrDefault(x => x.StockRemovalId.Equals(removalData.StockRemovalId));

                if (existingRemoval != null)
                {
                    UpdateRemoval(database, existingRemoval, removalData);
                }
                else
                {
                    CreateRemoval(database, removalData);
                }
            }

            // Only the removals fetched above can be deleted. Removals whose ID the caller omitted
            // are removed, while their customer party rows stay.
            var removalsToDelete = databaseStockRemoval.Where(x => !stockRecordItemData.StockRemovals.Any(y => y.StockRemovalId.Equals(x.StockRemovalId))).ToArray();

            foreach (var removalToDelete in removalsToDelete)
            {
                Logger.Debug(x => x.Message("Deleting StockRemoval with ID [{0}]", removalToDelete.StockRemovalId));
                database.Delete(removalToDelete);
            }
        }

        /// <summary>
        /// A customer with an empty ID gets a new party row. Its key is written back into
        /// removalData.Customer so the removal links to it. A customer with a non-empty ID is
        /// linked as given, and no party row is written.
        /// </summary>
        private static void CreateRemoval(IDatabase database, IStockRemovalData removalData)
        {
            if (removalData.Customer.StockPartyId.Equals(Guid.Empty))
            {
                var customerPrimaryKey = GuidComb.NewComb();

                var stockRemovalCustomer = new StockPartyPoco();

                stockRemovalCustomer.InjectFrom(removalData.Customer);
                stockRemovalCustomer.StockPartyId = customerPrimaryKey;
                removalData.Customer.StockPartyId = customerPrimaryKey;
                Logger.Debug(x => x.Message("Creating new StockRemoval Customer with ID [{0}]", customerPrimaryKey));
                database.Insert(stockRemovalCustomer);
            }

            // As with the other children, a supplied non-empty ID is kept and only Guid.Empty is
            // replaced with a new key.
            var removalPrimaryKey = removalData.StockRemovalId.Equals(Guid.Empty) ? GuidComb.NewComb() : removalData.StockRemovalId;

            var storedRemoval = new StockRemovalPoco();
            storedRemoval.InjectFrom(removalData);
            storedRemoval.RemovalCustomerId = removalData.Customer.StockPartyId;
            storedRemoval.StockRemovalId = removalPrimaryKey;
            // These properties have different names on the data and the POCO, so InjectFrom does
            // not copy them and they are set explicitly.
            storedRemoval.RemovalCpcCode = removalData.CustomsProcedureCode;
            storedRemoval.StockRemovalReference = removalData.StockReferenceNumber;

            // Writes the key back into the caller's removal data, so after the call a new removal
            // carries its stored ID.
            removalData.StockRemovalId = removalPrimaryKey;

            Logger.Debug(x => x.Message("Creating new StockRemoval with ID [{0}]", removalPrimaryKey));
            database.Insert(storedRemoval);
        }

        /// <summary>
        /// Single throws if the linked customer party row does not exist.
        /// </summary>
        private static void UpdateRemoval(IDatabase database, StockRemovalPoco existingRemoval, IStockRemovalData removalData)
        {
            var stockRemovalCustomer =
                database.Single<StockPartyPoco>("WHERE [StockPartyID] = @0", existingRemoval.RemovalCustomerId);

            stockRemovalCustomer.InjectFrom(removalData.Customer);
            // Restores the stored key after injection, so the removal stays linked to its original
            // party row, which is updated in place rather than replaced.
            stockRemovalCustomer.StockPartyId = existingRemoval.RemovalCustomerId;

            database.Update(stockRemovalCustomer);

            // Saves the stored reference and restores it after injection, so an update never
            // changes StockRemovalReference. Only CreateRemoval sets it from StockReferenceNumber.
            var storedReference = existingRemoval.StockRemovalReference;
            existingRemoval.InjectFrom(removalData);
            existingRemoval.RemovalCpcCode = removalData.CustomsProcedureCode;
            existingRemoval.StockRemovalReference = storedReference;

            Logger.Debug(x => x.Message("Updating StockRemoval with ID [{0}]", existingRemoval.StockRemovalId));
            database.Update(existingRemoval);
        }

        #endregion
    }
}
