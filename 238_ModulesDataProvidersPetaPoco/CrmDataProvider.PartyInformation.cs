/*
 * Reads party-related CRM rows through PetaPoco and returns them as contract interfaces. Item
 * favourite batches are fetched whole from a processing table, then removed by the same id column,
 * so a caller deletes the ids it got from the fetch. Additional information and document rows are
 * filtered by account ids and by import or export direction, through a join to a code table. Each
 * method opens its own database from m_DatabaseProvider and disposes it before returning, so
 * results are copied into lists inside the using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Omu.ValueInjecter;
using PetaPoco;
using System.Text;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        #region Favourites

        // ICrmDataProvider members

        public IList<DataProvider.Contracts.Model.IItemFavouritesToProcessData> GetItemFavouritesToProcess()
        {
            Logger.Debug(l => l.Message("Processing request to get item favourites to process"));

            // No filter is applied, so every row waiting in the processing table is returned on
            // each call.
            var sql = Sql.Builder
                .Select("*")
                .From("[Crm].[CdsItemFavouritesForProcessing]");

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                IList<CdsItemFavouritesForProcessingPoco> cdsItemFavouritesForProcessing = db.Fetch<CdsItemFavouritesForProcessingPoco>(sql);

                Logger.Debug(l => l.Message("Returning [{0}] batches to process", cdsItemFavouritesForProcessing.Count));

                // The projection is finished with ToList while the database is still open, so the
                // caller gets a concrete list that does not depend on the disposed connection.
                return (from x in cdsItemFavouritesForProcessing
                        select new ItemFavouritesToProcessData
                            {
                                // This id is the key that DeleteProcessedItemFavourites later
                                // matches, which is how a processed batch is removed.
                                CdsItemFavouritesForProcessingId = x.CdsItemFavouritesForProcessingId,
                                ItemFavouritesMetaData = x.ItemFavouritesMetaData
                            }).Cast<DataProvider.Contracts.Model.IItemFavouritesToProcessData>().ToList();
            }
        }
        public void DeleteProcessedItemFavourites(IList<Guid> itemsToDelete)
        {
            Logger.Debug(l => l.Message("Processing request to delete processed item favourite batches"));

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // PetaPoco expands the list bound to @0 into one parameter per element, so a
                // single statement deletes every listed batch.
                var sql = Sql.Builder
                    .Append("DELETE FROM [Crm].[CdsItemFavouritesForProcessing]")
                    .Where("[CdsItemFavouritesForProcessingID] IN (@0)", itemsToDelete);

                db.Execute(sql);
            }
        }

        #endregion

        #region Misc

        public IList<DataProvider.Contracts.Model.ICrmCdsAdditionalInformationData> GetAdditionalInformationForParties(IList<Guid> accountIds, DirectionOfShipmentEnum directionOfShipment, DeclarationLevelEnum declarationLevel)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // The inner join keeps only rows whose Code exists in the statement code table,
                // whose flags drive the direction and level filters built below.
                var query = Sql.Builder
                    .Select("[CAI].*")
                    .From("[Crm].[CdsAdditionalInformation] [CAI]")
                    .InnerJoin("[Cds].[CdsAiStatementCode] [CAC]").On("[CAI].[Code] = [CAC].[Code]")
                    .Where(BuildWhereClause(accountIds, directionOfShipment, declarationLevel));

                // The account ids are joined into the log text by hand, because the SQL object
                // itself does not show them.
                Logger.Debug(l => l.Message("About to perform the following query: [{0}] With args: AccountId: [{1}]", query, string.Join(", ", accountIds)));

				var result = db.Fetch<CdsAdditionalInformationPoco>(query);
                // A null fetch result is turned into an empty list, so callers never receive null.
                if (result == null)
                {
                    return new List<DataProvider.Contracts.Model.ICrmCdsAdditionalInformationData>();
                }

                Logger.Debug(l => l.Message("About to return [{0}] additional information data records", result.Count));

                return result.Select(x =>
                                         {
                                             // InjectFrom copies the POCO's property values onto
                                             // the data object by matching property names, so only
                                             // same-named properties are carried over.
                                             var additionalInformationData = new CrmCdsAdditionalInformationData();
                                             additionalInformationData.InjectFrom(x);
                                             return additionalInformationData;
                                         }).Cast<DataProvider.Contracts.Model.ICrmCdsAdditionalInformationData>().ToList();
            }
        }

        /// <summary>
        /// Builds the filter as literal SQL text rather than parameters. For example, ids A and B
        /// with Export and Item give "[CAI].AccountID IN ('A', 'B') AND [CAC].IsExport = 1 AND
        /// [CAC].IsItem = 1".
        /// </summary>
        private string BuildWhereClause(IList<Guid> accountIds, DirectionOfShipmentEnum directionOfShipment, DeclarationLevelEnum declarationLevel)
        {
            var whereClause = new StringBuilder();
            // Each Guid is wrapped in quotes and separated by "', '", and the trailing space lets
            // the next AND clause follow directly.
            whereClause.Append(string.Format("[CAI].AccountID IN ('{0}') ", string.Join("', '", accountIds))); // Append account id where clauses

            // Any direction other than Import selects the export flag.
            whereClause.Append(string.Format("AND {0} = 1 ", directionOfShipment == DirectionOfShipmentEnum.Import ? "[CAC].IsImport" : "[CAC].IsExport")); // Append direction of shipment where clauses

            // At most one level clause is added, and a level that is neither Header nor Item adds
            // no level filter, so rows at every level match.
            if (declarationLevel == DeclarationLevelEnum.Header) { whereClause.Append("AND [CAC].IsHeader = 1"); }
            if (declarationLevel == DeclarationLevelEnum.Item) { whereClause.Append("AND [CAC].IsItem = 1"); }

            return whereClause.ToString();
        }


        #region CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData

        public IList<DataProvider.Contracts.Model.ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> GetCrmDocumentsForParties(IList<Guid> accountIds, DirectionOfShipmentEnum directionOfShipment)
        {
            Logger.Debug(l => l.Message("Processing request to get Crm Documents For Parties"));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The direction is chosen as a column name in code, because a column name
                    // cannot be passed as a bound parameter.
                    var directionField = directionOfShipment == DirectionOfShipmentEnum.Import ? "IsImport" : "IsExport";

                    // Here the account ids are bound as @0 and expanded by PetaPoco, and @1 is
                    // bound to true, so only codes flagged for the chosen direction are kept.
                    var query = Sql.Builder
                        .Select("[CD].*")
                        .From("[Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] [CD]")
                        .InnerJoin("[Cds].[CdsDocumentCode] [DALRIVIK]").On("[DALRIVIK].[Code] = [CD].[Type]")
                        .Where(String.Format("[CD].[AccountID] IN (@0) AND {0} = @1", directionField), accountIds, true);

                    Logger.Debug(l => l.Message("About to perform the following query: [{0}] With args: AccountId: [{1}]", query, string.Join(", ", accountIds)));

                    var result = db.Fetch<CdsDocumentCertificateAuthorisationAdditionalReferencePoco>(query);

                    // Both a null and an empty result return a new empty list, logged separately
                    // from the non-empty case.
                    if (result == null || !result.Any())
                    {
                        Logger.Debug(l => l.Message("No CDS CRM Documents Certificates etc. found in database"));

                        return new List<DataProvider.Contracts.Model.ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>();
                    }

                    Logger.Debug(l => l.Message("Returning [{0}] CDS CRM Documents Certificates etc.", result.Count));

                    // Fields are copied one by one, so a property added to the POCO is not
                    // returned until it is also mapped here.
                    return result.Select(x => new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceData
                    {
                        AccountId = x.AccountId,
                        AdditionalProcedureCode1 = x.AdditionalProcedureCode1,
                        AdditionalProcedureCode2 = x.AdditionalProcedureCode2,
                        AdditionalProcedureCode3 = x.AdditionalProcedureCode3,
                        AdditionalProcedureCode4 = x.AdditionalProcedureCode4,
                        AdditionalProcedureCode5 = x.AdditionalProcedureCode5,
                        AuthorisationHolderNumber = x.AuthorisationHolderNumber,
                        AuthorisationHolderType = x.AuthorisationHolderType,
                        AutoInsertIntoDeclaration = x.AutoInsertIntoDeclaration,
                        CdsDocumentCertificateAuthorisationAdditionalReferenceId = x.CdsDocumentCertificateAuthorisationAdditionalReferenceId,
                        Quantity = x.Quantity,
                        ValidityDate = x.ValidityDate,
                        Description = x.Description,
                        Reason = x.Reason,
                        ProcedureCode = x.ProcedureCode,
                        IssuingAuthority = x.IssuingAuthority,
                        Reference = x.Reference,
                        Status = x.Status,
                        Type = x.Type,
                        Unit = x.Unit
                    }).Cast<DataProvider.Contracts.Model.ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData>().ToList();
                }
            }
            catch (Exception e)
            {
                Logger.Error(l => l.Message("An unexpected exception occured when retreiving CRM CDS Documents, certificates etc.").Exception(e));
                
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged, so callers still see the failure.
                throw;
            }
        }

        #endregion

        #endregion
    }
}
