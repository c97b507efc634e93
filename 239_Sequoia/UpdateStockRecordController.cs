/*
 * Writes an edited stock header and its dependent records back to the database through a PetaPoco
 * IDatabase, inserting, updating or deleting rows so they match the incoming data graph.
 * UpdateStockRecord loads the header row and copies values over it while keeping its creation
 * audit fields. It then maintains the depositor and owner parties, the declaration with its
 * consignor, associated data and additions/deductions, and each stock item with its associated
 * item, AI statements and documents, and updates the header row last. Most child rows are matched
 * by ID: an empty or unknown ID is inserted, and a generated GuidComb ID is written back onto the
 * incoming data object. Items, AI statements and documents missing from the incoming lists are
 * deleted, while additions/deductions are deleted and re-inserted wholesale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    internal class UpdateStockRecordController
    {
        /// <summary>
        /// One static logger for the class, resolved from the declaring type by reflection; every
        /// use below is a Trace message naming the row ID being inserted, updated or deleted.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Throws InvalidOperationException before any write if the header row does not exist. The
        /// header row is updated last so that the party IDs resolved below are part of that single
        /// update.
        /// </summary>
        internal void UpdateStockRecord(IDatabase database, IStockHeaderData stockHeader)
        {
            var stockHeaderPoco = database.SingleOrDefault<StockHeaderPoco>("WHERE [StockHeaderID] = @0", stockHeader.StockHeaderId);

            if (stockHeaderPoco == null)
            {
                throw new InvalidOperationException(string.Format("StockHeader with ID [{0}] does not exist.", stockHeader.StockHeaderId));
            }

            // ValueInjecter's InjectFrom copies same-named properties from the data object, so it
            // would overwrite the stored CreatedBy/CreatedOn; they are saved here and restored
            // after the copy.
            var createdBy = stockHeaderPoco.CreatedBy;
            var createdOn = stockHeaderPoco.CreatedOn;
            stockHeaderPoco.InjectFrom(stockHeader);
            stockHeaderPoco.CreatedBy = createdBy;
            stockHeaderPoco.CreatedOn = createdOn;

            // MaintainStockParty returns null for a null party, and the ?? then keeps the current
            // foreign key. For example, a null Depositor leaves DepositorId as it was, while a new
            // Depositor with an empty ID is inserted and its generated ID becomes DepositorId.
            stockHeaderPoco.DepositorId = MaintainStockParty(database, stockHeader.Depositor)?.StockPartyId ?? stockHeaderPoco.DepositorId;
            stockHeaderPoco.OwnerId = MaintainStockParty(database, stockHeader.Owner)?.StockPartyId ?? stockHeaderPoco.OwnerId;
            // The declaration is located by the StockHeaderId carried on the declaration data
            // itself, not by the header's ID.
            MaintainStockDeclaration(database, stockHeader.StockDeclaration);
            MaintainStockItems(database, stockHeader);

            database.Update(stockHeaderPoco);
        }

        /// <summary>
        /// Inserts or updates one party row keyed by StockPartyId and returns the same data object,
        /// now carrying the stored ID, or null when given null. An empty ID skips the lookup and
        /// always inserts with a new ID. A non-empty ID that is not found is inserted under that
        /// ID.
        /// </summary>
        private IStockPartyData MaintainStockParty(IDatabase database, IStockPartyData stockPartyData)
        {
            if (stockPartyData == null)
            {
                return null;
            }

            StockPartyPoco existingParty = null;
            if (stockPartyData.StockPartyId != Guid.Empty)
            {
                existingParty = database.SingleOrDefault<StockPartyPoco>("WHERE [StockPartyID] = @0", stockPartyData.StockPartyId);
            }

            //if not in db, it's a new one.
            if (existingParty == null)
            {
                var newStockParty = new StockPartyPoco();
                newStockParty.InjectFrom(stockPartyData);
                // Keeps a caller-supplied ID and only generates a sequential GuidComb when the ID
                // is Guid.Empty.
                newStockParty.StockPartyId = stockPartyData.StockPartyId == Guid.Empty ? GuidComb.NewComb() : stockPartyData.StockPartyId;

                Logger.Trace(x => x.Message("Inserting new StockParty ID [{0}]", newStockParty.StockPartyId));
                database.Insert(newStockParty);

                // Writing the ID back lets callers use the returned object's StockPartyId as a
                // foreign key.
                stockPartyData.StockPartyId = newStockParty.StockPartyId;
            }
            else
            {
                // Unlike the header, no audit fields are preserved here; every matching property
                // is copied from the data.
                existingParty.InjectFrom(stockPartyData);

                Logger.Trace(x => x.Message("Updating StockParty ID [{0}]", existingParty.StockPartyId));
                database.Update(existingParty);
            }

            return stockPartyData;
        }

        /// <summary>
        /// Does nothing for a null declaration. The consignor party is maintained first so its ID
        /// can be set on the declaration row. At most one declaration row is expected per
        /// StockHeaderId, and it is inserted or updated accordingly.
        /// </summary>
        private void MaintainStockDeclaration(IDatabase database, IStockDeclarationData stockDeclarationData)
        {
            if (stockDeclarationData == null)
            {
                return;
            }

            var consignor = MaintainStockParty(database, stockDeclarationData.Consignor);

            var existingStockDeclaration = database.SingleOrDefault<StockDeclarationPoco>("WHERE [StockHeaderID] = @0", stockDeclarationData.StockHeaderId);

            if (existingStockDeclaration == null)
            {
                var newStockDeclaration = new StockDeclarationPoco();
                newStockDeclaration.InjectFrom(stockDeclarationData);
                // Same rule as for parties: an empty ID gets a new GuidComb, otherwise the
                // supplied ID is kept.
                newStockDeclaration.StockDeclarationId = stockDeclarationData.StockDeclarationId == Guid.Empty ? GuidComb.NewComb() : stockDeclarationData.StockDeclarationId;

                // With no consignor, ConsignorId stays whatever InjectFrom copied from the data.
                if (consignor != null)
                {
                    newStockDeclaration.ConsignorId = consignor.StockPartyId;
                }

                Logger.Trace(x => x.Message("Inserting new StockDeclaration ID [{0}]", newStockDeclaration.StockDeclarationId));
                database.Insert(newStockDeclaration);
                // The ID is written back before the associated data is maintained, because that
                // step looks up and links rows by StockDeclarationId.
                stockDeclarationData.StockDeclarationId = newStockDeclaration.StockDeclarationId;

                MaintainAssociatedStockDeclarationData(database, stockDeclarationData);
            }
            else
            {
                existingStockDeclaration.InjectFrom(stockDeclarationData);

                if (consignor != null)
                {
                    existingStockDeclaration.ConsignorId = consignor.StockPartyId;
                }

                Logger.Trace(x => x.Message("Updating StockDeclaration ID [{0}]", existingStockDeclaration.StockDeclarationId));
                database.Update(existingStockDeclaration);

                MaintainAssociatedStockDeclarationData(database, stockDeclarationData);
            }
        }

        /// <summary>
        /// Keyed by StockDeclarationId, which must already be set on the data. When
        /// AssociatedStockDeclarationData is null nothing is touched, so existing associated rows
        /// and their additions/deductions remain.
        /// </summary>
        private static void MaintainAssociatedStockDeclarationData(IDatabase database, IStockDeclarationData stockDeclarationData)
        {
            if (stockDeclarationData.AssociatedStockDeclarationData != null)
            {
                var existingAssociatedStockDeclarationPoco = database.SingleOrDefault<AssociatedStockDeclarationPoco>("WHERE [StockDeclarationID] = @0", stockDeclarationData.StockDeclarationId);

                if (existingAssociatedStockDeclarationPoco != null)
                {
                    // The data is converted with ToPoco and given the existing row's ID before
                    // injection, so copying it over the loaded row cannot replace that row's
                    // primary key.
                    var newAssociatedStockDeclarationPoco1 = stockDeclarationData.AssociatedStockDeclarationData.ToPoco();
                    newAssociatedStockDeclarationPoco1.AssociatedStockDeclarationId = existingAssociatedStockDeclarationPoco.AssociatedStockDeclarationId;
                    existingAssociatedStockDeclarationPoco.InjectFrom(newAssociatedStockDeclarationPoco1);

                    Logger.Trace(x => x.Message("Updating AssociatedStockDeclarationData ID [{0}]", existingAssociatedStockDeclarationPoco.StockDeclarationId));
                    database.Update(existingAssociatedStockDeclarationPoco);
                    // Additions/deductions are rebuilt under the existing associated row's ID.
                    MaintainStockDeclarationAdditionsDeductions(database, stockDeclarationData.AssociatedStockDeclarationData.AdditionsDeductions, existingAssociatedStockDeclarationPoco.AssociatedStockDeclarationId);
                }
                else
                {
                    var newAssociatedStockDeclarationPoco = stockDeclarationData.AssociatedStockDeclarationData.ToPoco();
                    // An empty ID gets a new GuidComb. The parent link is set explicitly on the
                    // next line rather than taken from the converted data.
                    newAssociatedStockDeclarationPoco.AssociatedStockDeclarationId = stockDeclarationData.AssociatedStockDeclarationData.AssociatedStockDeclarationId == Guid.Empty ? GuidComb.NewComb() : stockDeclarationData.AssociatedStockDeclarationData.AssociatedStockDeclarationId;
                    newAssociatedStockDeclarationPoco.StockDeclarationId = stockDeclarationData.StockDeclarationId;

                    Logger.Trace(x => x.Message("Inserting new AssociatedStockDeclarationData ID [{0}]", newAssociatedStockDeclarationPoco.AssociatedStockDeclarationId));
                    database.Insert(newAssociatedStockDeclarationPoco);
                    // Uses the newly inserted row's ID as the parent for the additions/deductions.
                    MaintainStockDeclarationAdditionsDeductions(database, stockDeclarationData.AssociatedStockDeclarationData.AdditionsDeductions, newAssociatedStockDeclarationPoco.AssociatedStockDeclarationId);
                }
            }
        }

        /// <summary>
        /// Replaces, rather than merges, all additions/deductions under one associated declaration.
        /// Existing rows are deleted first, so a null or empty list leaves none.
        /// </summary>
        private static void MaintainStockDeclarationAdditionsDeductions(IDatabase database, IList<IStockDeclarationAdditionsDeductionsData> stockDeclarationAdditionsDeductions, Guid associatedStockDeclarationPocoId)
        {
            database.Delete<StockDeclarationAdditionsDeductionsPoco>("WHERE [AssociatedStockDeclarationID] = @0", associatedStockDeclarationPocoId);

            if (stockDeclarationAdditionsDeductions == null || !stockDeclarationAdditionsDeductions.Any())
            {
                return;
            }

            var additionsDeductionsList = new List<StockDeclarationAdditionsDeductionsPoco>();

            foreach (var additionsDeduction in stockDeclarationAdditionsDeductions)
            {
                // Every entry gets a fresh GuidComb on each call, so these IDs change with every
                // save. The incoming data objects are mutated with the new ID and parent before
                // conversion.
                additionsDeduction.StockDeclarationAdditionsDeductionsId = GuidComb.NewComb();
                additionsDeduction.AssociatedStockDeclarationId = associatedStockDeclarationPocoId;
                additionsDeductionsList.Add(additionsDeduction.ToPoco());
            }

            // All entries are converted before any insert, so a failing ToPoco stops the loop
            // before any row is inserted. The earlier delete has already run by then.
            foreach (var additionDeduction in additionsDeductionsList)
            {
                database.Insert(additionDeduction);
            }

        }

        /// <summary>
        /// Existing item rows are fetched once and matched in memory by StockItemId. StockItems
        /// must not be null, because it is enumerated directly. Each item's owner party is
        /// maintained before the item, so its ID can become OwnerId.
        /// </summary>
        private void MaintainStockItems(IDatabase database, IStockHeaderData stockHeader)
        {
            var existingStockItemDatas = database.Fetch<EditableStockItemPoco>("WHERE [StockHeaderID] = @0", stockHeader.StockHeaderId);

            foreach (var stockItem in stockHeader.StockItems)
            {
                var currentStockItem = stockItem;
                var parentOwner = MaintainStockParty(database, currentStockItem.Owner);
                // Yields null when no stored row has this ID. An empty ID never matches a stored
                // row, so such items are always inserted.
                var itemToUpdate = existingStockItemDatas.Where(currentItem => currentItem.StockItemId == currentStockItem.StockItemId).DefaultIfEmpty(null).FirstOrDefault();

                if (itemToUpdate == null)
                {
                    var newStockItem = new EditableStockItemPoco();
                    newStockItem.InjectFrom(currentStockItem);
                    newStockItem.StockItemId = currentStockItem.StockItemId == Guid.Empty ? GuidComb.NewComb() : currentStockItem.StockItemId;

                    if (parentOwner != null)
                    {
                        newStockItem.OwnerId = parentOwner.StockPartyId;
                    }

                    // New items start at RowVersion 0. Updates below write the stored value plus
                    // one, for example a stored 3 is saved as 4.
                    newStockItem.RowVersion = 0;

                    Logger.Trace(x => x.Message("Inserting new StockItem ID [{0}]", newStockItem.StockItemId));
                    database.Insert(newStockItem);

                    // The ID is copied back onto the data and into the associated stock item, so
                    // that row links to the new item. The same ID is later used to key its AI
                    // statements and documents.
                    currentStockItem.StockItemId = newStockItem.StockItemId;

                    if (currentStockItem.AssociatedStockItem != null)
                    {
                        currentStockItem.AssociatedStockItem.StockItemId = currentStockItem.StockItemId;
                    }
                    // Returns without inserting when there is no associated stock item.
                    InsertAssociatedStockItem(database, currentStockItem.AssociatedStockItem);
                }
                else
                {
                    // RowVersion and the creation audit fields are captured before InjectFrom,
                    // which would otherwise replace them with incoming values.
                    var rowVersion = itemToUpdate.RowVersion;
                    var createdBy = itemToUpdate.CreatedBy;
                    var createdOn = itemToUpdate.CreatedOn;

                    itemToUpdate.InjectFrom(currentStockItem);

                    // With no owner party, OwnerId keeps the value injected from the data.
                    if(parentOwner != null)
                    {
                        itemToUpdate.OwnerId = parentOwner.StockPartyId;
                    }

                    itemToUpdate.CreatedBy = createdBy;
                    itemToUpdate.CreatedOn = createdOn;
                    itemToUpdate.RowVersion = rowVersion + 1;


                    Logger.Trace(x => x.Message("Updating StockItem ID [{0}]", itemToUpdate.StockItemId));
                    database.Update(itemToUpdate);

                    // An associated row is inserted if none exists for this item, or updated in
                    // place. In both cases nothing happens when the incoming AssociatedStockItem
                    // is null.
                    var existingAssociatedStockItem =   database.FirstOrDefault<AssociatedStockItemPoco>("WHERE [StockItemId] = @0", currentStockItem.StockItemId);

                    if (existingAssociatedStockItem == null)
                    {
                        InsertAssociatedStockItem(database, currentStockItem.AssociatedStockItem);
                    }
                    else
                    {
                        UpdateAssociatedStockItem(database, existingAssociatedStockItem, currentStockItem.AssociatedStockItem);
                    }


                }

                // Runs for both new and updated items, after the item row exists and its ID is
                // known.
                MaintainAiStatements(database, currentStockItem);
                MaintainDocuments(database, currentStockItem);
            }

            // Stored items whose ID matches none of the incoming items are deleted. For example,
            // with rows A and B stored and A and C incoming, A is updated, C is inserted and B is
            // deleted.
            var deletedItems = existingStockItemDatas.Where(currentItem => stockHeader.StockItems.All(updatedStockItem => updatedStockItem.StockItemId != currentItem.StockItemId)).ToArray();

            foreach (var pocoToDelete in deletedItems)
            {
                // The associated stock item rows for a deleted item are removed before the item
                // row itself.
                database.Delete<AssociatedStockItemPoco>("WHERE StockItemID = @0", pocoToDelete.StockItemId);

                Logger.Trace(x => x.Message("Deleting StockItem ID [{0}]", pocoToDelete.StockItemId));
                database.Delete(pocoToDelete);
            }
        }

        /// <summary>
        /// Updates the loaded associated row from the data, or does nothing when the data is null.
        /// The row's ID is first copied onto the data, so injection keeps the primary key. The data
        /// object is changed as a side effect.
        /// </summary>
        private static void UpdateAssociatedStockItem(IDatabase database, AssociatedStockItemPoco associatedStockItemToUpdate, IAssociatedStockItemData associatedStockItem)
        {
            if (associatedStockItem == null) return;

            associatedStockItem.AssociatedStockItemId = associatedStockItemToUpdate.AssociatedStockItemId;

            associatedStockItemToUpdate.InjectFrom(associatedStockItem);

            Logger.Trace(x => x.Message("Updating AssociatedStockItem ID [{0}]", associatedStockItem.AssociatedStockItemId));
            database.Update(associatedStockItemToUpdate);
        }

        /// <summary>
        /// Inserts one associated stock item row, or does nothing for null. An empty
        /// AssociatedStockItemId gets a new GuidComb. The item link comes only from the data, which
        /// the insert path sets beforehand.
        /// </summary>
        private static void InsertAssociatedStockItem(IDatabase database, IAssociatedStockItemData associatedStockItem)
        {
            if (associatedStockItem == null) return;
            var newAssociatedStockItemPoco = new AssociatedStockItemPoco();
            newAssociatedStockItemPoco.InjectFrom(associatedStockItem);
            newAssociatedStockItemPoco.AssociatedStockItemId = associatedStockItem.AssociatedStockItemId == Guid.Empty ? GuidComb.NewComb() : associatedStockItem.AssociatedStockItemId;

            Logger.Trace(x => x.Message("Inserting new AssociatedStockItem ID [{0}]", newAssociatedStockItemPoco.AssociatedStockItemId));
            database.Insert(newAssociatedStockItemPoco);
        }

        /// <summary>
        /// Synchronises one item's AI statement rows by ID: it inserts unmatched entries, updates
        /// matched ones and deletes stored rows absent from the incoming list.
        /// StockItemAiStatements must not be null.
        /// </summary>
        private void MaintainAiStatements(IDatabase database, IStockItemData stockItem)
        {
            var existingAiStatements = database.Fetch<StockItemAiStatementPoco>("WHERE [StockItemID] = @0", stockItem.StockItemId);

            foreach (var aiStatement in stockItem.StockItemAiStatements)
            {
                var currentAiStatement = aiStatement;

                var aiStatementToUpdate = existingAiStatements.Where(currentAiStatement1 => currentAiStatement1.StockItemAiStatementId == currentAiStatement.StockItemAiStatementId).DefaultIfEmpty(null).FirstOrDefault();

                if (aiStatementToUpdate == null)
                {
                    var newAiStatementPoco = new StockItemAiStatementPoco();
                    newAiStatementPoco.InjectFrom(currentAiStatement);
                    newAiStatementPoco.StockItemAiStatementId = currentAiStatement.StockItemAiStatementId == Guid.Empty ? GuidComb.NewComb() : currentAiStatement.StockItemAiStatementId;
                    // The parent link is forced to the item's current ID, which may have just been
                    // generated.
                    newAiStatementPoco.StockItemId = stockItem.StockItemId;


                    Logger.Trace(x => x.Message("Inserting new StockItemAiStatement ID [{0}]", newAiStatementPoco.StockItemAiStatementId));
                    database.Insert(newAiStatementPoco);

                    // Writing the stored ID back gives the data object the key that a later save
                    // will use to match this row.
                    currentAiStatement.StockItemAiStatementId = newAiStatementPoco.StockItemAiStatementId;
                }
                else
                {
                    aiStatementToUpdate.InjectFrom(currentAiStatement);

                    Logger.Trace(x => x.Message("Updating StockItemAiStatement ID [{0}]", aiStatementToUpdate.StockItemAiStatementId));
                    database.Update(aiStatementToUpdate);
                }
            }

            // Because new statements now carry their stored IDs, only rows from the earlier fetch
            // that no incoming statement names are selected here.
            var deletedAiStatements = existingAiStatements.Where(currentAiStatement => stockItem.StockItemAiStatements.All(updatedAiStatement => updatedAiStatement.StockItemAiStatementId != currentAiStatement.StockItemAiStatementId)).ToArray();

            foreach (var pocoToDelete in deletedAiStatements)
            {
                Logger.Trace(x => x.Message("Deleting StockItemAiStatement ID [{0}]", pocoToDelete.StockItemAiStatementId));
                database.Delete(pocoToDelete);
            }
        }

        /// <summary>
        /// Same insert, update and delete pattern as the AI statements, applied to the item's
        /// document rows. StockItemDocuments must not be null.
        /// </summary>
        private void MaintainDocuments(IDatabase database, IStockItemData stockItem)
        {
            var existingDocuments = database.Fetch<StockItemDocumentPoco>("WHERE [StockItemID] = @0", stockItem.StockItemId);

            foreach (var document in stockItem.StockItemDocuments)
            {
                var currentDocument = document;

                var documentToUpdate = existingDocuments.Where(currentDocument1 => currentDocument1.StockItemDocumentId == currentDocument.StockItemDocumentId).DefaultIfEmpty(null).FirstOrDefault();

                if (documentToUpdate == null)
                {
                    var newDocumentPoco = new StockItemDocumentPoco();
                    newDocumentPoco.InjectFrom(currentDocument);
                    newDocumentPoco.StockItemDocumentId = currentDocument.StockItemDocumentId == Guid.Empty ? GuidComb.NewComb() : currentDocument.StockItemDocumentId;
                    // The document is linked to the item's current ID regardless of any
                    // StockItemId on the incoming document.
                    newDocumentPoco.StockItemId = stockItem.StockItemId;

                    Logger.Trace(x => x.Message("Inserting new StockItemDocument ID [{0}]", newDocumentPoco.StockItemDocumentId));
                    database.Insert(newDocumentPoco);

                    currentDocument.StockItemDocumentId = newDocumentPoco.StockItemDocumentId;
                }
                else
                {
                    documentToUpdate.InjectFrom(currentDocument);

                    Logger.Trace(x => x.Message("Updating StockItemDocument ID [{0}]", documentToUpdate.StockItemDocumentId));
                    database.Update(documentToUpdate);
                }
            }

            // An empty incoming list selects every stored document of the item for deletion.
            var deletedDocuments = existingDocuments.Where(currentDocument => stockItem.StockItemDocuments.All(updatedDocument => updatedDocument.StockItemDocumentId != currentDocument.StockItemDocumentId)).ToArray();

            foreach (var pocoToDelete in deletedDocuments)
            {
                Logger.Trace(x => x.Message("Deleting StockItemDocument ID [{0}]", pocoToDelete.StockItemDocumentId));
                database.Delete(pocoToDelete);
            }
        }
    }
}
