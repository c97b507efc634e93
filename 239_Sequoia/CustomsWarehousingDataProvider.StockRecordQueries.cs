/*
 * Sets and resets the processing state of stock removals in bulk, and reads stock items and stock
 * headers into data objects. Each state method runs a single UPDATE whose IN list holds the whole
 * id list. GetStockItem joins an item to its header, then loads the owner party on the same open
 * database. The private helpers take an IDatabase from their caller, so the party, item and
 * declaration lookups they chain together run on that one connection. GetStockRecordForRemovals
 * differs from MapStockHeader in taking items and removals that were already fetched, then
 * attaching each removal to its item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
	public partial class CustomsWarehousingDataProvider : ICustomsWarehousingDataProvider
	{
		/// <summary>
		/// Writes the state, the local time and one shared exception message onto every listed
		/// removal. The message is the error list joined with ", ", so ["Bad CPC", "No item"]
		/// becomes "Bad CPC, No item". An empty list writes an empty string, which replaces any
		/// earlier message. errorMessages must not be null, because Any() is called on it.
		/// ModifiedBy is left untouched.
		/// </summary>
		public void SetRemovalState(IList<Guid> stockRemovalIds, StockRemovalState stateToSet, IList<string> errorMessages)
		{
			Logger.Debug(x => x.Message("About to Set multiple stockRemovalStateId's to [{0}]", stateToSet));

            string errorMessage = string.Empty;
            if (errorMessages.Any())
            {
                errorMessage = string.Join(", ", errorMessages);
                Logger.Debug(x => x.Message("The following error(s) will be added to the Stock Removal(s): [{0}]", errorMessage));
            }

			try
			{
				Logger.Debug(
					x => x.Message("Updating database to set removal state to '{0}' for stockRemovalId(s): [{1}]", stateToSet,
								   string.Join(", ", stockRemovalIds)));

                // PetaPoco binds each @name to the anonymous object's property of that name. It
                // expands an array argument into one parameter per element, which is why the ids
                // are cast to object and made into an array before they go into the IN list.
                var prms = new { stockRemovalState = stateToSet.ToId(), modifiedOn = DateTime.Now, exceptionMessage = errorMessage, removalIdentities = stockRemovalIds.Cast<object>().ToArray() };
                Sql sql = Sql.Builder.Append(@"update [CustomsWarehouse].[StockRemoval]
                                                     set [RemovalStateID] = @stockRemovalState,
                                                     [ModifiedOn] = @modifiedOn,
                                                     [ExceptionMessage] = @exceptionMessage
                                                     where [StockRemovalID] in (@removalIdentities)", prms);

				using (var db = m_DatabaseProvider.GetDatabase())
				using (db.Enlist())
				{
					// Ids that match no row raise no error; they only make rowsUpdated smaller
					// than the number of ids passed.
					var rowsUpdated = db.Execute(sql);

					Logger.Debug(x => x.Message("Updated {0} removals to removal state of '{1}'", rowsUpdated, stateToSet));
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An error occured trying to set multiple StockRemovalId's to [{0}]", stateToSet).Exception(ex));
				throw;
			}
		}
		
		/// <summary>
		/// Puts the listed removals back to NotProcessed and wipes what processing left on them:
		/// the CDS declaration and item links, the exception message and the finalised time. Unlike
		/// SetRemovalState, it also records modifiedBy and adds one to RowVersion in the same
		/// statement.
		/// </summary>
		public void ResetRemovalState(IList<Guid> stockRemovalIds, Guid modifiedBy)
		{
			Logger.Debug(x => x.Message("About to Reset multiple stockRemovalStateId's to not processed"));
			
			try
			{
				Logger.Debug(
					x => x.Message("Updating database to set removal state to 'Not processed' for stockRemovalId(s): [{0}]",
								   string.Join(", ", stockRemovalIds)));
                
                var prms = new { stockRemovalState = StockRemovalState.NotProcessed.ToId(), modifiedOn = DateTime.Now, modifiedBy = modifiedBy, removalIdentities = stockRemovalIds.Cast<object>().ToArray() };
                Sql sql = Sql.Builder.Append(@"update [CustomsWarehouse].[StockRemoval]
                                                     set [RemovalStateID] = @stockRemovalState,
                                                     [ModifiedOn] = @modifiedOn,
                                                     [ModifiedBy] = @modifiedBy,
                                                     [CdsDeclarationID] = Null, 
                                                     [CdsDeclarationItemID] = Null,
                                                     [RowVersion] = [RowVersion] + 1,
                                                     [ExceptionMessage] = Null,
                                                     [TimeFinalised] = Null
                                                     where [StockRemovalID] in (@removalIdentities)", prms);

				using (var db = m_DatabaseProvider.GetDatabase())
				using (db.Enlist())
				{
					var rowsUpdated = db.Execute(sql); 

					Logger.Debug(x => x.Message("Updated {0} removals to removal state of 'Not Processed'", rowsUpdated));
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An error occurred trying to set multiple StockRemovalId's to 'Not Processed'").Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Finds an item by its ItemNumber, not by its id. It returns null when no row matches;
		/// PetaPoco's SingleOrDefault throws if more than one row matches. The owner is loaded
		/// inside the using block because the database is disposed at its end. The mapping
		/// afterwards works only from the objects already loaded.
		/// </summary>
		public IStockItemData GetStockItem(int itemNumber)
		{
			Logger.Debug(x => x.Message("Retrieving Stock Item {0}", itemNumber));

			ReadOnlyStockItemWithHeaderDetail poco = null;
			IStockPartyData stockParty = null;

			using (var db = m_DatabaseProvider.GetDatabase())
			using (db.Enlist())
			{
				// The header's StockNumber is aliased to StockHeaderReferenceNumber, so it lands
				// in a poco property of its own.
				var sql =
					Sql
						.Builder
						.Select("header.StockNumber as StockHeaderReferenceNumber, header.DutyPaid, item.*")
						.From("[CustomsWarehouse].[StockItem] item")
						.InnerJoin("[CustomsWarehouse].[StockHeader] header")
						.On("header.StockHeaderID = item.StockHeaderID")
						.Where("item.ItemNumber = @0", itemNumber);

				poco = db.SingleOrDefault<ReadOnlyStockItemWithHeaderDetail>(sql);

				if (poco != null)
				{
					stockParty = GetStockParty(poco.OwnerId, db);
				}
			}

			if (poco == null)
				return null;

			var dataObj = new StockItemData();
			dataObj.InjectFrom(poco);
			// InjectFrom copies only properties whose names and types match, and this name differs
			// on the two sides, so the value is set by hand.
			dataObj.StockHeaderReference = poco.StockHeaderReferenceNumber;
			dataObj.Owner = stockParty;
			return dataObj;
		}
		
		
		private IStockHeaderData GetStockRecord(StockHeaderPoco stockHeaderPoco, IDatabase database)
		{
			var dataObj = new StockHeaderData();
			MapStockHeader(stockHeaderPoco, dataObj, database);
			return dataObj;
		}

		/// <summary>
		/// Builds a header from items and removals the caller already fetched, so only the parties
		/// and the declaration are queried here. Each item gets the removals whose StockItemId
		/// equals its own. The removal list is scanned once per item, so 10 items and 500 removals
		/// make 5,000 comparisons. An item with no removals gets whatever ConvertStockRemovals
		/// returns for an empty list.
		/// </summary>
		private IStockHeaderData GetStockRecordForRemovals(StockHeaderPoco stockHeaderPoco, IEnumerable<ReadOnlyStockItemPoco> stockItemPocos, IList<StockRemovalPoco> stockRemovalPocos, IDatabase database)
		{
			var dataObj = new StockHeaderData();
			dataObj.InjectFrom(stockHeaderPoco);
			dataObj.Depositor = GetStockParty(stockHeaderPoco.DepositorId, database);
			dataObj.Owner = GetStockParty(stockHeaderPoco.OwnerId, database);
			dataObj.StockItems = GetStockItems(stockItemPocos, database);
			dataObj.StockDeclaration = GetStockDeclaration(stockHeaderPoco.StockHeaderId, database);
			
			foreach (var stockItemData in dataObj.StockItems)
			{
				var removalsAgainstItem = stockRemovalPocos.Where(x => x.StockItemId == stockItemData.StockItemId).ToList();
				var removals = ConvertStockRemovals(removalsAgainstItem, database);
			
				stockItemData.StockRemovals = removals;
			}

			return dataObj;
		}

		/// <summary>
		/// Fills an existing header object in place. Properties are copied from the poco first;
		/// then four lookups on the caller's database fill the depositor, the owner, the items
		/// fetched by header id, and the declaration.
		/// </summary>
		private void MapStockHeader(StockHeaderPoco stockHeaderPoco, IStockHeaderData stockHeaderData, IDatabase database)
		{
			stockHeaderData.InjectFrom(stockHeaderPoco);
			stockHeaderData.Depositor = GetStockParty(stockHeaderPoco.DepositorId, database);
			stockHeaderData.Owner = GetStockParty(stockHeaderPoco.OwnerId, database);
			stockHeaderData.StockItems = GetStockItems(stockHeaderPoco.StockHeaderId, database);
			stockHeaderData.StockDeclaration = GetStockDeclaration(stockHeaderPoco.StockHeaderId, database);
		}
		
		/// <summary>
		/// Returns null when no row has the id, and also when the row found carries Guid.Empty as
		/// its id. The query text starts at WHERE; PetaPoco adds the SELECT and FROM for
		/// StockPartyPoco itself.
		/// </summary>
		private IStockPartyData GetStockParty(Guid stockPartyId, IDatabase database)
		{
			var poco = database.SingleOrDefault<StockPartyPoco>("WHERE [StockPartyID] = @0", stockPartyId);
			if (poco == null || poco.StockPartyId == Guid.Empty)
				return null;

			var dataObj = new StockPartyData();
			dataObj.InjectFrom(poco);
			return dataObj;
		}

		/// <summary>
		/// Fetches every item row of one header and passes them to the overload that converts item
		/// pocos, so both header paths share that conversion.
		/// </summary>
		private IList<IStockItemData> GetStockItems(Guid stockHeaderId, IDatabase database)
		{
			var stockItemPocos = database.Fetch<ReadOnlyStockItemPoco>("WHERE [StockHeaderID] = @0", stockHeaderId);
			return GetStockItems(stockItemPocos, database);
		}
	}
}
