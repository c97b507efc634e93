/*
 * Stores and reads customs-declaration reference data through PetaPoco. Users' goods locations are
 * inserted, updated or deleted by ID, while goods-location qualifiers and active declaration
 * regimes are read and mapped onto contract data objects. Each method gets its own database from
 * m_DatabaseProvider and disposes it before returning, so no connection is shared between calls.
 * Save and delete log failures and rethrow them, while the read methods let exceptions pass up
 * without logging. Part-number lookups combine two declaration tables keyed by the same
 * consignment reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;

using Omu.ValueInjecter;

using PetaPoco;

using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// Acts as an upsert keyed on GoodsLocationId. An empty ID marks a new record and gets a
        /// newly generated comb GUID, which is written back onto the passed-in object, so the
        /// caller's object holds the stored key afterwards.
        /// </summary>
        public void SaveGoodsLocation(ICdsGoodsLocationData cdsGoodsLocationData)
        {
            Logger.Debug(x => x.Message(string.Format("Processing request to update / save goods location: [{0}]", cdsGoodsLocationData.GoodsLocation)));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    CdsGoodsLocationUserPoco cdsGoodsLocationUserPoco = null;

                    if (cdsGoodsLocationData.GoodsLocationId == Guid.Empty)
                    {
                        cdsGoodsLocationData.GoodsLocationId = GuidComb.NewComb();
                    }
                    else
                    {
                        // A non-empty ID that matches no row leaves the poco null, so the record
                        // is inserted under the caller-supplied ID instead of failing.
                        cdsGoodsLocationUserPoco = db.SingleOrDefault<CdsGoodsLocationUserPoco>("WHERE [CdsGoodsLocationUserID] = @0", cdsGoodsLocationData.GoodsLocationId);
                    }

                    if (cdsGoodsLocationUserPoco == null)
                    {
                        Logger.Debug(x => x.Message(string.Format("About to save goods location: [{0}]", cdsGoodsLocationData.GoodsLocation)));
               
                        cdsGoodsLocationUserPoco = new CdsGoodsLocationUserPoco();

                        // InjectFrom copies the properties whose names and types match. The key is
                        // then set by hand because the source property is GoodsLocationId, while
                        // the poco's key is CdsGoodsLocationUserId.
                        cdsGoodsLocationUserPoco.InjectFrom(cdsGoodsLocationData);

                        cdsGoodsLocationUserPoco.CdsGoodsLocationUserId = cdsGoodsLocationData.GoodsLocationId;

                        db.Insert(cdsGoodsLocationUserPoco);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message(string.Format("About to update goods location: [{0}]", cdsGoodsLocationData.GoodsLocation)));

                        // Injection overwrites the matching fields of the loaded row. Reassigning
                        // the key afterwards keeps Update aimed at the same row that was read.
                        cdsGoodsLocationUserPoco.InjectFrom(cdsGoodsLocationData);

                        cdsGoodsLocationUserPoco.CdsGoodsLocationUserId = cdsGoodsLocationData.GoodsLocationId;

                        db.Update(cdsGoodsLocationUserPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected error occured whilst trying to add or update goods location: [{0}]", cdsGoodsLocationData.GoodsLocation))
                .Exception(ex));

                // A bare throw rethrows the original exception with its stack trace intact, after
                // it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Returns every qualifier row, active or not, and passes IsActive through so callers can
        /// filter on it.
        /// </summary>
        public IList<ICdsGoodsLocationQualifierData> GetAvailableGoodsLocationQualifiers()
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("*")
                                     .From("[CDS].[CdsGoodsLocationQualifier]");

                var goodsLocationQualifiers = database.Fetch<CdsGoodsLocationQualifierPoco>(sql)
                    .Select(x => new CdsGoodsLocationQualifierData
                                    {
                                        CdsGoodsLocationQualifierId = x.CdsGoodsLocationQualifierId,
                                        Description = x.Description,
                                        Code = x.Code,
                                        IsActive = x.IsActive
                                    }).ToList<ICdsGoodsLocationQualifierData>();

                return goodsLocationQualifiers;
            }
        }

        public void DeleteGoodsLocation(Guid goodsLocationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking database to Delete Goods Location with ID: [{0}]", goodsLocationId)));

                    // Removes by ID with a WHERE clause, so an ID with no matching row deletes
                    // nothing and does not raise an error here.
                    database.Delete<CdsGoodsLocationUserPoco>("WHERE [CdsGoodsLocationUserID] = @0", goodsLocationId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst deleting goods location with ID: [{0}]", goodsLocationId))
                   .Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Gathers part numbers for one UCR from two sources: declaration UCR parts from
        /// CdsDeclaration, then consignment reference parts from CdsOfflineImportDeclaration. They
        /// are appended in that order with no de-duplication, so a reference found in neither table
        /// yields an empty list.
        /// </summary>
        public IList<string> GetPartNumbersAssociatedToDeclarationUcr(string associatedDucr)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                Logger.Debug(x => x.Message(string.Format("Invoking database to get any Declaration UCR part numbers associted with DUCR: [{0}]", associatedDucr)));
              
                var sql = Sql.Builder.Select("[DeclarationUcrPartNumber]")
                                     .From("[Cds].[CdsDeclaration]")
                                     .Where("DeclarationUcr = @0", associatedDucr);

                var ucrSql = Sql.Builder.Select("[UniqueConsignmentReferencePart]")
                    .From("[Cds].[CdsOfflineImportDeclaration]")
                    .Where("UniqueConsignmentReference = @0", associatedDucr);

                var partNumbers = new List<string>();

                // Fetch returns an empty list when nothing matches, so AddRange never receives
                // null here.
                partNumbers.AddRange(database.Fetch<string>(sql));

                partNumbers.AddRange(database.Fetch<string>(ucrSql));

                return partNumbers;
            }
        }

        public string GetCurrentDeclarationUcrPartNumberForDeclaration(Guid declarationId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message(string.Format("Invoking database to get the most recent declaration UCR part number associted with declaration ID: [{0}]", declarationId)));

                // ExecuteScalar yields null when no declaration has this ID or its part number
                // column is null. Callers must handle a null result.
                return database.ExecuteScalar<string>("SELECT [DeclarationUcrPartNumber] FROM [Cds].[CdsDeclaration] WHERE [DeclarationID] = @0", declarationId);
            }
        }

        public ICdsDeclarationRegimeData GetDeclarationRegime(Guid declarationRegimeId)
        {
            Logger.Debug(x => x.Message(string.Format("About to query the database to fetch Declaration Regime with ID [{0}]", declarationRegimeId)));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The IsActive filter means a regime that exists but is inactive is treated as not
                // found.
                var sql = Sql.Builder.Select("*")
                                     .From("[Cds].[CdsDeclarationRegime]")
                                     .Where("[DeclarationRegimeID] = @0 And [IsActive] = 'True'", declarationRegimeId);

                // First throws when no active row matches, so an unknown or inactive ID surfaces
                // as an exception rather than a null return.
                CdsDeclarationRegimePoco declarationRegime = database.First<CdsDeclarationRegimePoco>(sql);

                Logger.Debug(x => x.Message("Returning declaration regime."));

                // Only ID, description, code and order are mapped. Other columns selected by * are
                // dropped.
                return new CdsDeclarationRegimeData
                {
                    DeclarationRegimeId = declarationRegime.DeclarationRegimeId,
                    Description = declarationRegime.Description,
                    Code = declarationRegime.Code,
                    Order = declarationRegime.Order
                };
            }
        }

        public IList<ICdsDeclarationRegimeData> GetCdsDeclarationRegimes()
        {
            Logger.Debug(x => x.Message("About to query the database to fetch Declaration Regimes"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // Only active regimes are returned, using the same filter as the single-regime
                // lookup.
                var sql = Sql.Builder.Select("*")
                                     .From("[Cds].[CdsDeclarationRegime]")
                                     .Where("[IsActive] = 'True'");

                // The query has no ORDER BY, so rows arrive in whatever order the database returns
                // them. The returned list is not sorted by the Order value it carries.
                IList<CdsDeclarationRegimePoco> declarationRegimesResult = database.Fetch<CdsDeclarationRegimePoco>(sql);

                Logger.Debug(x => x.Message("Returning declaration regimes."));

                // ToList with the interface type argument builds a list typed as the contract
                // interface, which matches the declared return type without a separate cast.
                return declarationRegimesResult.Select(x => new CdsDeclarationRegimeData
                {
                    DeclarationRegimeId = x.DeclarationRegimeId,
                    Description = x.Description,
                    Code = x.Code,
                    Order = x.Order
                }).ToList<ICdsDeclarationRegimeData>();
            }
        }
    }
}
