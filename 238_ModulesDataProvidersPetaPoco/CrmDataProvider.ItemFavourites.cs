/*
 * Stores and reads the CDS declaration item favourites that belong to an account, mapping each row
 * of [Crm].[CdsDeclarationItemFavourite] to and from ICdsDeclarationItemFavouriteData. Lists of
 * additional codes are kept in the table as one comma-joined string: writes join them and reads
 * split them back into lists. Every method opens its own database from m_DatabaseProvider. All
 * except the read also wrap their work in the scope returned by Enlist. Failures are logged and
 * rethrown unchanged. Deletion is by a list of favourite IDs. A separate method queues a
 * caller-serialised payload as a new row of [Crm].[CdsItemFavouritesForProcessing].
 */
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Returns every favourite row whose AccountID matches, as a new list; when nothing
        /// matches, the result is an empty list rather than null.
        /// </summary>
        public IList<ICdsDeclarationItemFavouriteData> GetCdsDeclarationItemFavourites(Guid accountId)
        {
            Logger.Debug(x => x.Message("Invoking database to fetch CDS declaration item favourites associated with accountID: [{0}]", accountId));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // Builds SELECT * FROM [Crm].[CdsDeclarationItemFavourite] [CDIF] WHERE
                    // [CDIF].[AccountID] = @0, with accountId bound as a parameter.
                    var sql = Sql.Builder
                                .Select("*")
                                .From("[Crm].[CdsDeclarationItemFavourite] [CDIF]")
                                .Where("[CDIF].[AccountID] = @0", accountId);

                    var result = db.Fetch<CdsDeclarationItemFavouritePoco>(sql);

                    // Fetch returns a materialised list, so the null test only guards; the normal
                    // empty case takes the early return with a fresh empty list.
                    if (result == null || !result.Any())
                    {
                        Logger.Debug(x => x.Message("No CDS declaration item favourites faound associated with accountID: [{0}]", accountId));
                        return new List<ICdsDeclarationItemFavouriteData>();
                    }

                    Logger.Debug(x => x.Message("{0} CDS declaration item favourites faound associated with accountID: [{1}]", result.Count, accountId));
                    // The comma-joined columns are split on ',' only, with no trimming and no
                    // removal of blanks: "A1,B2" gives ["A1","B2"], "A1, B2" gives ["A1"," B2"],
                    // and "A1,,B2" keeps an empty middle entry. A null or empty column becomes an
                    // empty list, which mirrors how Create and Update store an empty list as "".
                    return result.Select(x => new CdsDeclarationItemFavouriteData()
                    {
                        AccountIAccountId = x.AccountId,
                        CdsDeclarationItemFavouriteId = x.CdsDeclarationItemFavouriteId,
                        CommodityAdditionalCodes = string.IsNullOrEmpty(x.CommodityAdditionalCodes) ? new List<string>() : x.CommodityAdditionalCodes.Split(',').ToList(),
                        CommodityCode = x.CommodityCode,
                        CountryOfPreferentialOrigin = x.CountryOfPreferentialOrigin,
                        DestinationCountry = x.DestinationCountry,
                        DispatchCountry = x.DispatchCountry,
                        GoodsDescription = x.GoodsDescription,
                        IsExport = x.IsExport,
                        IsImport = x.IsImport,
                        OriginCountry = x.OriginCountry,
                        Preference = x.Preference,
                        ProcedureCode = x.ProcedureCode,
                        ProcedureAdditionalCodes = string.IsNullOrEmpty(x.ProcedureAdditionalCodes) ? new List<string>() : x.ProcedureAdditionalCodes.Split(',').ToList()
                    }).Cast<ICdsDeclarationItemFavouriteData>().ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred wnen fetching CDS declaration item favourites.").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts one new row built entirely from the input. The ID comes from the caller as
        /// given, because nothing here generates one.
        /// </summary>
        public void CreateCdsDeclarationItemFavourite(ICdsDeclarationItemFavouriteData itemFavouriteData)
        {
            Logger.Debug(x => x.Message("Request received to Create CdsDeclarationItemFavourite"));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The code lists are flattened with string.Join(","), so ["A1","B2"] is stored
                    // as "A1,B2" and an empty list as "". An individual code that itself contains
                    // a comma would come back as two codes when read.
                    var dataToInsert = new CdsDeclarationItemFavouritePoco()
                    {
                        AccountId = itemFavouriteData.AccountIAccountId,
                        CdsDeclarationItemFavouriteId = itemFavouriteData.CdsDeclarationItemFavouriteId,
                        CommodityAdditionalCodes = string.Join(",", itemFavouriteData.CommodityAdditionalCodes),
                        CommodityCode = itemFavouriteData.CommodityCode,
                        CountryOfPreferentialOrigin = itemFavouriteData.CountryOfPreferentialOrigin,
                        DestinationCountry = itemFavouriteData.DestinationCountry,
                        DispatchCountry = itemFavouriteData.DispatchCountry,
                        GoodsDescription = itemFavouriteData.GoodsDescription,
                        IsExport = itemFavouriteData.IsExport,
                        IsImport = itemFavouriteData.IsImport,
                        OriginCountry = itemFavouriteData.OriginCountry,
                        Preference = itemFavouriteData.Preference,
                        ProcedureCode = itemFavouriteData.ProcedureCode,
                        ProcedureAdditionalCodes = string.Join(",", itemFavouriteData.ProcedureAdditionalCodes)
                    };

                    Logger.Debug(x => x.Message("Invoking database to Add CdsDeclarationItemFavourite"));
                    // PetaPoco maps the POCO's columns and primary key from its model mapping and
                    // inserts it as a single row.
                    db.Insert(dataToInsert);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred wnen creating CDS declaration item favourites.").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Overwrites the stored row that has the same primary key with the input's values. Nothing
        /// is read first, so every column set here takes the caller's value, including the account
        /// ID.
        /// </summary>
        public void UpdateCdsDeclarationItemFavourite(ICdsDeclarationItemFavouriteData itemFavouriteData)
        {
            Logger.Debug(x => x.Message("Request received to Update CdsDeclarationItemFavourite"));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var dataToUpdate = new CdsDeclarationItemFavouritePoco()
                    {
                        AccountId = itemFavouriteData.AccountIAccountId,
                        CdsDeclarationItemFavouriteId = itemFavouriteData.CdsDeclarationItemFavouriteId,
                        CommodityAdditionalCodes = string.Join(",", itemFavouriteData.CommodityAdditionalCodes),
                        CommodityCode = itemFavouriteData.CommodityCode,
                        CountryOfPreferentialOrigin = itemFavouriteData.CountryOfPreferentialOrigin,
                        DestinationCountry = itemFavouriteData.DestinationCountry,
                        DispatchCountry = itemFavouriteData.DispatchCountry,
                        GoodsDescription = itemFavouriteData.GoodsDescription,
                        IsExport = itemFavouriteData.IsExport,
                        IsImport = itemFavouriteData.IsImport,
                        OriginCountry = itemFavouriteData.OriginCountry,
                        Preference = itemFavouriteData.Preference,
                        ProcedureCode = itemFavouriteData.ProcedureCode,
                        ProcedureAdditionalCodes = string.Join(",", itemFavouriteData.ProcedureAdditionalCodes)
                    };

                    Logger.Debug(x => x.Message("Invoking database to Update CdsDeclarationItemFavourite"));
                    // PetaPoco's Update(poco) locates the row by the POCO's mapped primary key,
                    // here CdsDeclarationItemFavouriteId.
                    db.Update(dataToUpdate);

                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred wnen updating CDS declaration item favourites.").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes all favourites whose IDs are in the list with one DELETE statement. A null or
        /// empty list returns before any database work or logging.
        /// </summary>
        public void DeleteCdsDeclarationItemFavourites(IList<Guid> cdsDeclarationItemFavouriteIds)
        {
            if (cdsDeclarationItemFavouriteIds == null || cdsDeclarationItemFavouriteIds.Count < 1)
            {
                return;
            }
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Debug(x => x.Message("About to DELETE Crm Cds Declaration Item Favourites"));
                    // PetaPoco expands an enumerable argument into one parameter per element, so
                    // three IDs turn IN (@0) into IN (@0,@1,@2).
                    var sql = Sql
                            .Builder
                            .Append("DELETE")
                                .From("[Crm].[CdsDeclarationItemFavourite]")
                                .Where("CdsDeclarationItemFavouriteID IN (@0)", cdsDeclarationItemFavouriteIds);

                    db.Execute(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when deleting CdsDeclarationItemFavourite").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Queues an opaque payload for later processing by inserting it as a new row. A null or
        /// empty string is ignored without touching the database.
        /// </summary>
        public void SaveItemFavouriteInformation(string serialised)
        {
            if (string.IsNullOrEmpty(serialised))
            {
                return;
            }
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Each call generates its own row key with GuidComb.NewComb, so saving the
                    // same payload twice creates two separate rows.
                    var uniqueJobId = GuidComb.NewComb();
                    Logger.Debug(x => x.Message("About to SAVE Crm Cds Declaration Item Favourites Information"));
                    var sql = Sql
                            .Builder
                            .Append("INSERT INTO [Crm].[CdsItemFavouritesForProcessing] (CdsItemFavouritesForProcessingID, ItemFavouritesMetaData) VALUES (@0, @1)", uniqueJobId, serialised);

                    db.Execute(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when saving Crm Cds Declaration Item Favourites Information").Exception(ex));
                throw;
            }

        }
    }
}
