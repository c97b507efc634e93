/*
 * Reads and writes customs-warehousing stock records: it inserts stock parties, item documents and
 * item AI statements, builds interface-typed results, updates stock headers and loads stock
 * declarations. Creation helpers insert each row with a freshly generated key and return an
 * ImpromptuInterface proxy built from the input values plus that key, so callers get keyed data
 * without a second read. The private overloads take an IDatabase so several inserts can share one
 * connection, while the public methods open their own from m_DatabaseProvider. Update and read
 * failures are logged and rethrown, and a missing declaration yields null rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using ImpromptuInterface;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Combines a saved editable item with its already-created owner, AI statements and
        /// documents into one IStockItemData. The item must already exist in the given database,
        /// because ItemNumber is read back from the read-only view of the same row rather than
        /// taken from itemPoco.
        /// </summary>
        private IStockItemData MapStockItemData(IDatabase database, EditableStockItemPoco itemPoco, IStockPartyData owner, IEnumerable<IStockItemAiStatementData> aiStatements, IEnumerable<IStockItemDocumentData> documents)
        {
            // PetaPoco's Single throws unless exactly one row matches, so calling this before the
            // item is inserted, or on another connection that cannot see the uncommitted insert,
            // fails here.
            var readonlyItem = database.Single<ReadOnlyStockItemPoco>("WHERE [StockItemID] = @0", itemPoco.StockItemId);

            // ActLike wraps the anonymous object in a proxy whose property names must match
            // IStockItemData. Null child collections become empty lists, and ToList takes a
            // snapshot so a lazy sequence is not enumerated again through the proxy.
            return new
                {
                    itemPoco.StockItemId,
                    itemPoco.StockHeaderId,
                    StockItemDocuments = documents == null ? new List<IStockItemDocumentData>() : documents.ToList(),
                    AiStatements = aiStatements == null ? new List<IStockItemAiStatementData>() : aiStatements.ToList(),
                    Owner = owner,
                    itemPoco.WarehouseSiteId,
                    itemPoco.CurrencyId,
                    itemPoco.DispatchCountryId,
                    itemPoco.OriginCountryId,
                    itemPoco.PreferenceCodeId,
                    itemPoco.ValuationMethodCodeId,
                    itemPoco.ValuationAdjustmentCodeId,
                    itemPoco.VatRateId,
                    readonlyItem.ItemNumber,
                    IntoWarehouseDateTime = itemPoco.IntoWarehouseDateTime,
                    itemPoco.TimeFinalised,
                    itemPoco.QuantityIntoWarehouse,
                    itemPoco.QuantityRemaining,
                    itemPoco.ValueIntoWarehouse,
                    itemPoco.ValueRemaining,
                    itemPoco.ProductCode,
                    itemPoco.Sku,
                    itemPoco.SerialNumber,
                    itemPoco.GoodsDescription,
                    itemPoco.PurchaseOrder,
                    itemPoco.InvoiceNumber,
                    itemPoco.UnitPrice,
                    itemPoco.CommodityCode,
                    itemPoco.CommodityAdditionalCode,
                    ItemGrossMass = itemPoco.ItemGrossMass,
                    itemPoco.ItemGrossMassRemaining,
                    itemPoco.CustomsProcedureCode,
                    itemPoco.ItemNetMass,
                    itemPoco.ItemNetMassRemaining,
                    itemPoco.QuotaOrderNumber,
                    itemPoco.ItemThirdQuantity,
                    itemPoco.ValuationAdjustmentPercentage,
                    itemPoco.CustomerReference,
                    itemPoco.CreatedBy,
                    itemPoco.CreatedOn,
                    itemPoco.ModifiedBy,
                    itemPoco.ModifiedOn
                }.ActLike<IStockItemData>();
        }

        /// <summary>
        /// Inserts one child row per input document under stockItemPrimaryKey and returns them in
        /// input order; an empty input inserts nothing and returns an empty list, and a null input
        /// throws at the foreach. Any StockItemDocumentId already on the input is ignored.
        /// </summary>
        private IEnumerable<IStockItemDocumentData> CreateStockDocuments(IDatabase database, IEnumerable<IStockItemDocumentData> stockItemDocuments, Guid stockItemPrimaryKey)
        {
            IList<IStockItemDocumentData> stockDocuments = new List<IStockItemDocumentData>();

            foreach(var stockDocument in stockItemDocuments)
            {
                // Each document gets its own new key; this same value is written to the row and
                // placed in the returned proxy, so the two always agree.
                var stockDocumentPk = GuidComb.NewComb();

                var stockDocumentPoco = new StockItemDocumentPoco
                {
                    StockItemDocumentId = stockDocumentPk,
                    StockItemId = stockItemPrimaryKey,
                    DocumentCode = stockDocument.DocumentCode,
                    DocumentReference = stockDocument.DocumentReference,
                    DocumentStatus = stockDocument.DocumentStatus,
                    Part = stockDocument.Part,
                    Reason = stockDocument.Reason,
                    Quantity = stockDocument.Quantity,
                    Units = stockDocument.Units,
                    IssuingAuthority = stockDocument.IssuingAuthority
                };

                // A failing insert throws out of the loop. Rows inserted for earlier documents are
                // not removed here; undoing them depends on any transaction the caller's database
                // is in.
                database.Insert(stockDocumentPoco);

                // The result is built from the input plus the new keys rather than re-read from
                // the database, so any value the database itself would fill in does not appear
                // here.
                stockDocuments.Add(new
                    {
                        StockItemDocumentId = stockDocumentPk,
                        StockItemId = stockItemPrimaryKey,
                        stockDocument.DocumentCode,
                        stockDocument.DocumentReference,
                        stockDocument.DocumentStatus,
                        stockDocument.Part,
                        stockDocument.Quantity,
                        stockDocument.Reason,
                        stockDocument.Units,
                        stockDocument.IssuingAuthority,
                    }.ActLike<IStockItemDocumentData>());
            }

            return stockDocuments;
        }

        /// <summary>
        /// Same pattern as CreateStockDocuments for AI statements: one insert per input with a new
        /// key tied to stockItemPrimaryKey, results in input order, empty in gives empty out, null
        /// in throws.
        /// </summary>
        private IEnumerable<IStockItemAiStatementData> CreateStockAiStatements(IDatabase database, IEnumerable<IStockItemAiStatementData> stockItemAiStatements, Guid stockItemPrimaryKey)
        {
            IList<IStockItemAiStatementData> stockAiStatements = new List<IStockItemAiStatementData>();

            foreach(var stockAiStatement in stockItemAiStatements)
            {
                var stockAiStatementPk = GuidComb.NewComb();

                var stockAiStatementPoco = new StockItemAiStatementPoco
                {
                    StockItemAiStatementId = stockAiStatementPk,
                    StockItemId = stockItemPrimaryKey,
                    AiStatementCode = stockAiStatement.AiStatementCode,
                    AiStatementText = stockAiStatement.AiStatementText
                };

                database.Insert(stockAiStatementPoco);

                // The returned proxy pairs the new key and parent key with the input's code and
                // text, matching what was inserted.
                stockAiStatements.Add(new
                    {
                        StockItemAiStatementId = stockAiStatementPk,
                        StockItemId = stockItemPrimaryKey,
                        stockAiStatement.AiStatementCode,
                        stockAiStatement.AiStatementText,

                    }.ActLike<IStockItemAiStatementData>());
            }

            return stockAiStatements;
        }

        /// <summary>
        /// Copies the party's fields into a proxy but replaces its id with primaryKey, so the
        /// caller sees the key that was actually stored.
        /// </summary>
        private IStockPartyData MapStockPartyData(IStockPartyData stockparty, Guid primaryKey)
        {
            return new
            {
                StockPartyId = primaryKey,
                stockparty.CountryId,
                stockparty.Eori,
                stockparty.Name,
                stockparty.ShortCode,
                stockparty.Street,
                stockparty.City,
                stockparty.State,
                stockparty.PostCode,
                stockparty.AccountId
            }.ActLike<IStockPartyData>();
        }

        /// <summary>
        /// Opens a database just for this insert and disposes it afterwards; unlike
        /// UpdateStockHeader it does not call Enlist.
        /// </summary>
        public IStockPartyData CreateStockParty(IStockPartyData party)
        {
            Logger.Debug(x => x.Message("Creating StockParty record"));

            using(var database = m_DatabaseProvider.GetDatabase())
            {
                return CreateStockParty(party, database);
            }
        }

        private IStockPartyData CreateStockParty(IStockPartyData party, IDatabase database)
        {
            // A party whose StockPartyId is Guid.Empty gets a newly generated key; any other id is
            // kept as given. For example, an input with Guid.Empty is stored under a new key K,
            // and the returned data carries K rather than Guid.Empty.
            var partyPoco = new StockPartyPoco
            {
                StockPartyId = party.StockPartyId == Guid.Empty ? GuidComb.NewComb() : party.StockPartyId,
                Eori = party.Eori,
                Name = party.Name,
                ShortCode = party.ShortCode,
                Street = party.Street,
                City = party.City,
                State = party.State,
                PostCode = party.PostCode,
                CountryId = party.CountryId,
                AccountId = party.AccountId
            };

            database.Insert(partyPoco);

            // The result is mapped from the input party and the stored key, not read back from the
            // inserted row.
            return MapStockPartyData(party, partyPoco.StockPartyId);
        }

        public void UpdateStockHeader(IStockHeaderData stockHeader)
        {
            Logger.Debug(x => x.Message("Updating CustomsWarehousing StockHeader for ID [{0}]", stockHeader.StockHeaderId));

            try
            {
                // The inner using ends before the outer one, so the Enlist scope is disposed
                // before the database that created it.
                using(var database = m_DatabaseProvider.GetDatabase())
                using(database.Enlist())
                {
                    // All changes to the header and its records are delegated to
                    // UpdateStockRecordController, using this enlisted database.
                    new UpdateStockRecordController().UpdateStockRecord(database, stockHeader);
                }
            }
            catch(Exception exception)
            {
                Logger.Error(x => x.Message("Exception occurred while updating CustomsWarehousing StockHeader for ID [{0}]", stockHeader.StockHeaderId).Exception(exception));
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns null, after a debug log, when no declaration has the given DeclarationID;
        /// SingleOrDefault still throws if more than one row matches.
        /// </summary>
        public IStockDeclarationData GetStockDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing StockDeclaration for declaration Id [{0}]", declarationId));

            IStockDeclarationData stockDeclaration = null;

            try
            {
                using(var database = m_DatabaseProvider.GetDatabase())
                {
                    var stockDeclarationPoco = database.SingleOrDefault<StockDeclarationPoco>("WHERE [DeclarationID] = @0", declarationId);

                    if(stockDeclarationPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Declaration with Declaration ID [{0}] not found", declarationId));
                    }
                    else
                    {
                        stockDeclaration = new StockDeclarationData();

                        // InjectFrom copies same-named properties from the POCO; the key is then
                        // assigned explicitly so the result always carries StockDeclarationId.
                        stockDeclaration.InjectFrom(stockDeclarationPoco);

                        stockDeclaration.StockDeclarationId = stockDeclarationPoco.StockDeclarationId;

                        // The declaration's AI statements are fetched by a separate call that is
                        // not given this database.
                        stockDeclaration.AiStatements = GetStockDeclarationHeaderAiStatements(stockDeclaration.StockDeclarationId);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing Stock Declaration for declaration Id [{0}]", declarationId).Exception(ex));
                throw;
            }

            return stockDeclaration;
        }

        /// <summary>
        /// Loads the declaration for a stock header and fills in more than GetStockDeclaration
        /// does: AI statements, the consignor party and the associated declaration. It returns null
        /// when the header has no declaration.
        /// </summary>
        private IStockDeclarationData GetStockDeclaratioByStockHeaderId(Guid stockHeaderId)
        {
            Logger.Debug(x => x.Message("Getting CustomsWarehousing StockDeclaration for stock header Id [{0}]", stockHeaderId));

            IStockDeclarationData stockDeclaration = null;

            try
            {
                using(var database = m_DatabaseProvider.GetDatabase())
                {
                    var stockDeclarationPoco = database.SingleOrDefault<StockDeclarationPoco>("WHERE [StockHeaderID] = @0", stockHeaderId);

                    if(stockDeclarationPoco == null)
                    {
                        Logger.Debug(x => x.Message("Stock Declaration with Declaration ID [{0}] not found", stockHeaderId));
                    }
                    else
                    {
                        stockDeclaration = new StockDeclarationData();

                        stockDeclaration.InjectFrom(stockDeclarationPoco);

                        stockDeclaration.StockDeclarationId = stockDeclarationPoco.StockDeclarationId;

                        stockDeclaration.AiStatements = GetStockDeclarationHeaderAiStatements(stockDeclaration.StockDeclarationId);

                        // Consignor is looked up only when ConsignorId has a value; otherwise it
                        // stays as InjectFrom left it. That lookup reuses the open database.
                        if(stockDeclarationPoco.ConsignorId.HasValue)
                        {
                            stockDeclaration.Consignor = GetStockParty(database, stockDeclarationPoco.ConsignorId.Value);
                        }

                        // The associated declaration is looked up by this declaration's own key,
                        // not by the stock header id.
                        stockDeclaration.AssociatedStockDeclarationData = GetAssociatedStockDeclaration(stockDeclarationPoco.StockDeclarationId);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting CustomsWarehousing Stock Declaration for stock header Id [{0}]", stockHeaderId).Exception(ex));
                // Rethrows after logging so the caller still sees the failure.
                throw;
            }

            return stockDeclaration;
        }
    }
}
