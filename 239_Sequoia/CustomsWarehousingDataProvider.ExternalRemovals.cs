/*
 * Reads customs-warehouse stock and external-removal records for the data provider. The
 * product-code lookup and the file-name lookup build their SQL here and run it on a database
 * opened from m_DatabaseProvider inside a using block. The remaining methods log the request and
 * hand it to a new ExternalRemovalDataImpl over the same provider, so no state is kept between
 * calls. Each method is independent and needs no call order.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    public partial class CustomsWarehousingDataProvider :  ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Matches depositorId against StockParty.AccountID, not directly against
        /// StockHeader.DepositorID, so every stock party linked to that account counts. The result
        /// is distinct code and description pairs for that account and site.
        /// </summary>
        public IList<IStockItemProductCodeData> GetProductCodes(Guid depositorId, Guid siteId)
        {
               using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Where appends the filter, binding @0 to depositorId and @1 to siteId in
                    // argument order.
                    var query = Sql.Builder.Append(
                        @"SELECT distinct si.ProductCode Code, si.GoodsDescription Description
  FROM[CustomsWarehouse].[StockHeader] sh
  inner join[CustomsWarehouse].[StockItem] si
  on sh.StockHeaderID = si.StockHeaderID")
                        .Where(
                            @"sh.DepositorID in (select StockPartyID from [CustomsWarehouse].[StockParty] Where AccountID = @0) and sh.WarehouseSiteID = @1",
                            depositorId, siteId);

                    // Each dynamic row exposes the aliased columns Code and Description. Renaming
                    // an alias in the SQL makes item.Code or item.Description fail at run time,
                    // not at compile time.
                    var result = database.Query<dynamic>(query);

                    var productCodes = new List<IStockItemProductCodeData>();

                    // A null result gives back an empty list instead of null, as the zero-row path
                    // does.
                    if (result == null)
                    {
                        Logger.Debug(x => x.Message(string.Format("No Product Codes found for Depositor ID [{0}] and Site ID [{1}]", depositorId,
                            siteId)));
                        return productCodes;
                    }

                    // Rows are read inside the using block, so the database is still open while
                    // they are enumerated.
                    foreach (var item in result)
                    {
                        productCodes.Add(new StockItemProductCodeData
                        {
                            Code = item.Code,
                            Description = item.Description
                        });
                    }

                    // The count is taken after mapping. With no matching stock, for example, it
                    // logs 0 and returns the empty list.
                    Logger.Debug(x => x.Message(string.Format("Found {0} products for Depositor ID [{1}] and Site ID [{2}]", productCodes.Count, depositorId, siteId)));

                    return productCodes;
                }
        }

        /// <summary>
        /// Finds the header created from a data file by exact DataFileName match. Headers with
        /// IsDeleted set are ignored, and the nullable result lets "no matching header" come back
        /// as null.
        /// </summary>
        public Guid? GetExternalRemovalHeaderCreatedFromFile(string fileName)
        {
            Logger.Debug(x => x.Message(string.Format("Querying for External Removal Header record which has DataFileName matching [{0}]", fileName)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.ExecuteScalar<Guid?>
                    ("SELECT [ExternalRemovalDataHeaderID] FROM [CustomsWarehouse].[ExternalRemovalDataHeader] WHERE [DataFileName] = @0 AND [IsDeleted] = 0", fileName);
            }
        }

        /// <summary>
        /// This method and the ones after it only log and delegate. A fresh ExternalRemovalDataImpl
        /// is built on each call, sharing only m_DatabaseProvider.
        /// </summary>
        public IExternalRemovalHeaderData GetExternalRemovalHeaderData(Guid externalRemovalHeaderId)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get External Removal Header record with ID [{0}]", externalRemovalHeaderId)));

            return new ExternalRemovalDataImpl(m_DatabaseProvider).GetExternalRemovalRecord(externalRemovalHeaderId);
        }

        public IExternalRemovalRowData GetExternalRemovalRowData(Guid externalRemovalRowId)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to get External Removal Row with ID [{0}]", externalRemovalRowId)));
            return new ExternalRemovalDataImpl(m_DatabaseProvider).GetExternalRemovalRow(externalRemovalRowId);
        }

        public void UpdateExternalRemovalHeaderData(IExternalRemovalHeaderData headerToUpdate)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to update External Removal Header record with ID [{0}]", headerToUpdate.ExternalRemovalHeaderId)));

            new ExternalRemovalDataImpl(m_DatabaseProvider).UpdateExternalRemovalHeaderData(headerToUpdate);
        }

        public void UpdateExternalRemovalRowData(IExternalRemovalRowData rowToUpdate)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to update External Removal Row with ID [{0}]", rowToUpdate.ExternalRemovalRowId)));

            new ExternalRemovalDataImpl(m_DatabaseProvider).UpdateExternalRemovalRowData(rowToUpdate);
        }

        /// <summary>
        /// Applies one stateId and one modifiedBy value to every row id in the list in a single
        /// delegated call.
        /// </summary>
        public void UpdateExternalRemovalRowsState(IList<Guid> externalRemovalRowIds, Guid stateId, Guid? modifiedBy)
        {
            Logger.Debug(x => x.Message("Processing request to update External Removal Rows state"));

            new ExternalRemovalDataImpl(m_DatabaseProvider).UpdateExternalRemovalRowsState(externalRemovalRowIds, stateId, modifiedBy);
        }

        public IList<IExternalRemovalRowData> GetExternalRemovalRows(IList<Guid> externalRemovalRowIds)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to GetExternalRemovalRows for [{0}] rows", externalRemovalRowIds.Count)));

            return new ExternalRemovalDataImpl(m_DatabaseProvider).GetExternalRemovalRows(externalRemovalRowIds);
        }
    }
}
