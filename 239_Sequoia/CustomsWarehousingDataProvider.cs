/*
 * Reads stock headers together with their parties, and creates a complete stock record in one
 * pass. Each reader opens its own database, injects the header poco into a StockHeaderData, and
 * looks up the depositor and owner on that connection. CreateStockRecord works top down inside a
 * single db.Enlist() scope: the parties first, then the header, then each item with its own owner,
 * statements and documents. That order lets every child row carry an id that has already been
 * written. The record returned is assembled from the values written, not read back from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using ImpromptuInterface;
using CYRETIX.Sequoia.Common.Domain;
using ImpromptuInterface.Dynamic;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {

        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CustomsWarehousingDataProvider(ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator,
                                              IDatabaseProvider databaseProvider,
                                              IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
            m_DatabaseProvider = databaseProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region ICustomsWarehousingDataProvider Members

        /// <summary>
        /// Returns null when no header has the id; errors are logged and rethrown. Only the parties
        /// and the declaration are filled, and StockItems is not loaded by this method. The
        /// declaration lookup is given the header id alone, without db.
        /// </summary>
        public IStockHeaderData GetStockHeader(Guid stockHeaderId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting CustomsWarehousing StockHeader for ID [{0}]", stockHeaderId)));
            IStockHeaderData stockHeader = null;
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var stockHeaderPoco = db.SingleOrDefault<StockHeaderPoco>("WHERE [StockHeaderID] = @0", stockHeaderId);
                    if (stockHeaderPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Header with ID [{0}] not found", stockHeaderId));
                    }
                    else
                    {
                        stockHeader = new StockHeaderData();
                        stockHeader.InjectFrom(stockHeaderPoco);
                        stockHeader.StockHeaderId = stockHeaderPoco.StockHeaderId;

                        stockHeader.Depositor = GetStockParty(db, stockHeaderPoco.DepositorId);
                        stockHeader.Owner = GetStockParty(db, stockHeaderPoco.OwnerId);

                        stockHeader.StockDeclaration = GetStockDeclaratioByStockHeaderId(stockHeaderPoco.StockHeaderId);
                           
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing StockHeader for Id [{0}]", stockHeaderId).Exception(ex));
                throw;
            }
            return stockHeader;
        }
      
        /// <summary>
        /// Finds the header through the StockDeclaration row whose DeclarationID matches. Only the
        /// header and its two parties are mapped, so StockItems and StockDeclaration stay null. If
        /// more than one header is linked to the declaration, SingleOrDefault throws, and the error
        /// is logged and rethrown.
        /// </summary>
        public IStockHeaderData GetStockHeaderLinkedToDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message(string.Format("Getting CustomsWarehousing StockHeader linked to Declaration ID [{0}]", declarationId)));
            IStockHeaderData stockHeader = null;
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var sql =
                      global::PetaPoco.Sql.Builder.Select("[SH].*")
                                          .From("[CustomsWarehouse].[StockHeader] [SH]")
                                          .InnerJoin(
                                          "[CustomsWarehouse].[StockDeclaration] [SD]")
                                          .On(
                                          "[SH].[StockHeaderID] = [SD].[StockHeaderID]")
                                          .Where(
                                          "[SD].[DeclarationID]=@0", declarationId);

                    var stockHeaderPoco = db.SingleOrDefault<StockHeaderPoco>(sql);

                    if (stockHeaderPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Header linked to declaration ID [{0}] not found", declarationId));
                    }
                    else
                    {
                        stockHeader = new StockHeaderData();
                        stockHeader.InjectFrom(stockHeaderPoco);
                        stockHeader.StockHeaderId = stockHeaderPoco.StockHeaderId;

                        stockHeader.Depositor = GetStockParty(db, stockHeaderPoco.DepositorId);
                        stockHeader.Owner = GetStockParty(db, stockHeaderPoco.OwnerId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing StockHeader for declaration Id [{0}]", declarationId).Exception(ex));
                throw;
            }
            return stockHeader;
        }

        #endregion


        #region Private methods for getting complex data objects


        /// <summary>
        /// Differs from the (Guid, IDatabase) overload in two ways: a row whose id is Guid.Empty is
        /// still returned, and after injection StockPartyId is overwritten with the key that was
        /// asked for.
        /// </summary>
        private IStockPartyData GetStockParty(IDatabase database, Guid primaryKey)
        {
            Logger.Debug(x => x.Message("Looking up StockParty with ID [{0}]", primaryKey));

            var stockPartyPoco = database.SingleOrDefault<StockPartyPoco>("WHERE [StockPartyID] = @0", primaryKey);

            if (stockPartyPoco == null)
            {
                return null;
            }

            var stockParty = new StockPartyData();
            stockParty.InjectFrom(stockPartyPoco);
            stockParty.StockPartyId = primaryKey;

            return stockParty;
        }


        #endregion

        #region CRUD Operations for Stock Item

        /// <summary>
        /// Inserts the parties, the header and its items, in that order, and returns a new object
        /// describing what was written. The owner and depositor are created before the header
        /// because the header stores their ids. Any exception is logged and rethrown.
        /// StockDeclaration is not set on the result.
        /// </summary>
        public IStockHeaderData CreateStockRecord(IStockHeaderData stockHeader)
        {
            Logger.Debug("Creating new CustomsWarehousing StockHeader");
            IStockHeaderData newStockHeader;
            try
            {
                var newStockHeaderPoco = new StockHeaderPoco();
                newStockHeaderPoco.InjectFrom(stockHeader);

                // The COMB id is generated in code, so the key is known before the header is
                // inserted and can be passed down to the item rows.
                newStockHeaderPoco.StockHeaderId = GuidComb.NewComb();

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // The parties returned by CreateStockParty supply the ids written into the
                        // header; the depositor goes through the same call as the owner.
                        var owner = CreateStockParty(stockHeader.Owner, db);
                        newStockHeaderPoco.OwnerId = owner.StockPartyId;

                        var depositor = CreateStockParty(stockHeader.Depositor, db);
                        newStockHeaderPoco.DepositorId = depositor.StockPartyId;

                        Logger.Debug(x => x.Message("Inserting new StockHeader with ID [{0}], DepositorID [{1}], OwnerID [{2}], AuthorisationID [{3}] and SiteID [{4}] into database",
                                           newStockHeaderPoco.StockHeaderId,
                                           newStockHeaderPoco.DepositorId,
                                           newStockHeaderPoco.OwnerId,
                                           newStockHeaderPoco.WarehouseAuthorisationId,
                                           newStockHeaderPoco.WarehouseSiteId));
                        db.Insert(newStockHeaderPoco);

                        // Items are created only after the header insert, because each item row
                        // stores this header's id.
                        var stockItems = CreateStockItems(db, stockHeader.StockItems, newStockHeaderPoco.StockHeaderId);

                        newStockHeader = MapCreatedStockHeaderData(newStockHeaderPoco, owner, depositor, stockItems);

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while creating new CustomsWarehousing StockHeader.").Exception(ex));
                throw;
            }
            return newStockHeader;
        }


        /// <summary>
        /// Wraps an anonymous object in an ImpromptuInterface proxy that acts as IStockHeaderData.
        /// Only the names listed have values behind them; StockDeclaration is not among them.
        /// Anonymous types have no setters, so the result is read-only. A null item list becomes an
        /// empty list, so StockItems is never null here.
        /// </summary>
        private IStockHeaderData MapCreatedStockHeaderData(StockHeaderPoco newStockHeaderPoco,
                                                           IStockPartyData owner,
                                                           IStockPartyData depositor,
                                                           IEnumerable<IStockItemData> stockItems)
        {

            return new
            {
                StockHeaderId = newStockHeaderPoco.StockHeaderId,
                Depositor = depositor,
                Owner = owner,
                WarehouseAuthorisationId = newStockHeaderPoco.WarehouseAuthorisationId,
                WarehouseSiteId = newStockHeaderPoco.WarehouseSiteId,
                IntoWarehouseDateTime = newStockHeaderPoco.IntoWarehouseDateTime,
                StockNumber = newStockHeaderPoco.StockNumber,
                DutyPaid = newStockHeaderPoco.DutyPaid,
                PurchaseOrder = newStockHeaderPoco.PurchaseOrder,
                InvoiceNumber = newStockHeaderPoco.InvoiceNumber,
                CustomerReference = newStockHeaderPoco.CustomerReference,
                StockDetailsComplete = newStockHeaderPoco.StockDetailsComplete,
                CreatedBy = newStockHeaderPoco.CreatedBy,
                CreatedOn = newStockHeaderPoco.CreatedOn,
                ModifiedBy = newStockHeaderPoco.ModifiedBy,
                ModifiedOn = newStockHeaderPoco.ModifiedOn,
                StockItems = stockItems ?? new List<IStockItemData>()
            }.ActLike<IStockHeaderData>();

        }

        /// <summary>
        /// Returns an empty list for null input and writes nothing. For each item it creates that
        /// item's owner party, gives the item a new COMB id, inserts the row, then writes the
        /// item's AI statements and documents keyed by that id, and maps the result. Three input
        /// items therefore give three item inserts and a returned list of three.
        /// </summary>
        private IEnumerable<IStockItemData> CreateStockItems(IDatabase database,
                                                             IEnumerable<IStockItemData> stockItems,
                                                             Guid stockHeaderPrimaryKey)
        {
            IList<IStockItemData> newStockItems = new List<IStockItemData>();
            if (stockItems == null)
            {
                Logger.Debug("There are no stock items to create");
                return newStockItems;
            }
            foreach (var stockItem in stockItems)
            {
                var owner = CreateStockParty(stockItem.Owner, database);
                var stockItemPk = GuidComb.NewComb();
                var editableStockItem = new EditableStockItemPoco();
                editableStockItem.InjectFrom(stockItem);
                editableStockItem.OwnerId = owner.StockPartyId;
                editableStockItem.StockHeaderId = stockHeaderPrimaryKey;
                editableStockItem.StockItemId = stockItemPk;
                // The item row is inserted before its statements and documents because they carry
                // stockItemPk.
                database.Insert(editableStockItem);
                // ToList enumerates the created statements and documents at once, so any deferred
                // work finishes while the database is still open and enlisted.
                var createdStockAiStatements = CreateStockAiStatements(database, stockItem.StockItemAiStatements, stockItemPk).ToList();
                var createdStockDocuments = CreateStockDocuments(database, stockItem.StockItemDocuments, stockItemPk).ToList();

                var newStockItem = MapStockItemData(database, editableStockItem, owner, createdStockAiStatements,
                                                    createdStockDocuments);

                newStockItems.Add(newStockItem);
            }
            return newStockItems;
        }

        #endregion


       
    }
}
