/*
 * Looks up default declarant accounts and reads, inserts and deletes CDS account relationship
 * rows, using PetaPoco SQL built with Sql.Builder against a database taken from
 * m_DatabaseProvider. Rows are mapped between PetaPoco POCOs and contract data objects with
 * ValueInjecter's InjectFrom, which copies properties by matching name. Each method opens and
 * disposes its own database. Exceptions are caught only to be logged, then rethrown. Both
 * declarant lookups follow the same path: find the first matching account, then add its primary
 * address, if there is one, as the only entry in Addresses.
 */
namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;

    using global::PetaPoco;

    using Omu.ValueInjecter;

    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Returns the first account joined to a Declaration.CrmDeclarationDefault row with
        /// IsPrimaryCfspDeclarant set, or null when there is none. The query has no ORDER BY, so if
        /// several default rows carry the flag, the database's row order decides which account
        /// comes back.
        /// </summary>
        public IAccountData GetDefaultCfspDeclarantAccount()
        {
            var sql = Sql.Builder
                         .Select("[ACC].*")
                         .From("[Crm].[Account] [ACC]")
                         .InnerJoin("[Declaration].[CrmDeclarationDefault] [CDD]")
                         .On("[CDD].[AccountID] = [ACC].[AccountID]")
                         .Where("[CDD].[IsPrimaryCfspDeclarant] = 1");
            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    // Both the account query and the address query run inside the scope returned
                    // by db.Enlist(), and that scope is disposed before the database.
                    using (db.Enlist())
                    {
                        var account = db.FirstOrDefault<GetAccountPoco>(sql);

                        // If we cant find anything, return null
                        if (account == null)
                        {
                            Logger.Debug(x => x.Message("Default CFSP Account not found"));
                            return null;
                        }

                        // The list is created before mapping so that the Add call below has a list
                        // to add to. When no primary address exists, callers get an empty list
                        // rather than null.
                        var accountResult = new AccountData
                        {
                            Addresses = new List<IAccountAddressData>()
                        };

                        accountResult.InjectFrom(account);

                        // The address lookup filters on accountResult.AccountId, so it depends on
                        // InjectFrom having copied a matching property from the account POCO.
                        // SingleOrDefault throws if two addresses for this account are both marked
                        // primary; the exception is then logged and rethrown by the catch below.
                        var addressSql = Sql.Builder
                                            .Select("*")
                                            .From("[Crm].[AccountAddress] ADDR")
                                            .Where(
                                                "[ADDR].[AccountID] = @0 AND [IsPrimaryAddress] = 1",
                                            accountResult.AccountId);

                        // get primary address and inject it to our result
                        var address = db.SingleOrDefault<GetAccountAddressPoco>(addressSql);

                        // If we got an address, then add it to the list
                        if (address != null)
                        {
                            IAccountAddressData addressResult = new AccountAddressData();

                            addressResult.InjectFrom(address);
                            accountResult.Addresses.Add(addressResult);
                        }

                        return accountResult;
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still see the failure after it has been logged.
                Logger.Error(x => x.Message("Error occurred while retrieving account").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns every relationship in which the account fills any of the five roles: customer,
        /// exporter, importer, buyer or seller. The result is an empty list when nothing matches.
        /// </summary>
        public IList<ICdsAccountRelationshipData> GetCdsAccountRelationships(Guid relatedAccountId)
        {
            Logger.Debug(x => x.Message(String.Format("Looking for any CDS Account Relationship with is linked with Account ID [{0}]", relatedAccountId)));

            var results = new List<ICdsAccountRelationshipData>();

            // Customer, exporter and importer use inner joins and must be active. Buyer and seller
            // use left joins, so a row may have no buyer or seller, and their IsActive flag is
            // never checked. The single argument fills every @0 in the filter. For example, an
            // account that is only the seller on a row still matches, as long as that row's three
            // required accounts are active.
            var sql = Sql.Builder
                         .Select("*")
                         .From("[Crm].[CdsAccountRelationship] [Rel]")
                         .InnerJoin("[Crm].[Account] [CustAcc]")
                         .On("[CustAcc].[AccountID] = [Rel].[CustomerID]")
                         .InnerJoin("[Crm].[Account] [ExpAcc]")
                         .On("[ExpAcc].[AccountID] = [Rel].[ExporterID]")
                         .InnerJoin("[Crm].[Account] [ImpAcc]")
                         .On("[ImpAcc].[AccountID] = [Rel].[ImporterID]")
                         .LeftJoin("[Crm].[Account] [BuyerAcc]")
                         .On("[BuyerAcc].[AccountID] = [Rel].[BuyerID]")
                         .LeftJoin("[Crm].[Account] [SellerAcc]")
                         .On("[SellerAcc].[AccountID] = [Rel].[SellerID]")
                         .Where("([Rel].[CustomerID] = @0 OR [Rel].[ExporterID] = @0 OR [Rel].[ImporterID] = @0 OR [Rel].[BuyerID] = @0 OR [Rel].[SellerID] = @0) AND " +
                                "[CustAcc].[IsActive] = 1 AND [ExpAcc].[IsActive] = 1 AND [ImpAcc].[IsActive] = 1", relatedAccountId);

            try
            {
                IList<CdsAccountRelationshipPoco> relationships;

                // The database is disposed as soon as the rows are fetched; the mapping loop below
                // works on the in-memory list.
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    relationships = db.Fetch<CdsAccountRelationshipPoco>(sql);
                }                

                foreach (var cdsAccountRelationshipPoco in relationships)
                {
                    ICdsAccountRelationshipData relationship = new CdsAccountRelationshipData();
                    relationship.InjectFrom(cdsAccountRelationshipPoco);

                    results.Add(relationship);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(String.Format("Unexpected exception occurred querying for Crm.CdsAccountRelationship records for Account ID [{0}]", relatedAccountId)).Exception(ex));
                throw;
            }


            return results;
        }

        /// <summary>
        /// Inserts every item as a new row, one at a time, on a single database and without Enlist.
        /// If one insert throws, the loop stops and later items are not attempted. A null list
        /// throws a NullReferenceException inside the try, so it is logged and rethrown.
        /// </summary>
        public void SaveCdsAccountRelationships(IList<ICdsAccountRelationshipData> cdsAccountRelationships)
        {
            Logger.Debug(x => x.Message("Request received to SaveCdsAccountRelationships"));

            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    foreach (var cdsAccountRelationship in cdsAccountRelationships)
                    {
                        var poco = new CdsAccountRelationshipPoco();

                        poco.InjectFrom(cdsAccountRelationship);

                        // An empty id is replaced with a GuidComb value on the POCO only; the
                        // caller's item still holds Guid.Empty afterwards. Ids that are already
                        // set are inserted exactly as given.
                        if (poco.CdsAccountRelationshipId == Guid.Empty)
                        {
                            poco.CdsAccountRelationshipId = GuidComb.NewComb();
                        }

                        Logger.Debug(x => x.Message(string.Format("About to insert CdsAccountRelationshipPoco with PK: [{0}]", poco.CdsAccountRelationshipId)));

                        db.Insert(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred when saving Crm.CdsAccountRelationship records").Exception(ex));
                throw;
            }
        }

        public void DeleteCdsAccountRelationships(IList<Guid> cdsAccountRelationshipIds)
        {
            // A null or empty list returns before any database is opened, so no DELETE runs with
            // an empty IN list.
            if (cdsAccountRelationshipIds == null || !cdsAccountRelationshipIds.Any())
            {
                return;
            }

            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        Logger.Debug(x => x.Message("About to DELETE Crm Cds Account relationships "));

                        // PetaPoco expands an enumerable argument into one parameter per element.
                        // For example, three ids become IN (@0, @1, @2) with three parameter
                        // values.
                        var sql = Sql.Builder
                                     .Append("DELETE")
                                     .From("[Crm].[CdsAccountRelationship]")
                                     .Where("CdsAccountRelationshipID IN (@0)", cdsAccountRelationshipIds);

                        db.Execute(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when deleting cdsAccountRelationships").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as GetDefaultCfspDeclarantAccount, but finds the account through
        /// Cds.CdsCrmDeclarationDefault rows with IsDeclarant set. It fetches the primary address
        /// with FirstOrDefault, so several primary addresses yield one of them rather than an
        /// exception.
        /// </summary>
        public IAccountData GetPrimaryCdsDeclarant()
        {
            var sql = Sql.Builder
                   .Select("[ACC].*")
                   .From("[Crm].[Account] [ACC]")
                   .InnerJoin("[Cds].[CdsCrmDeclarationDefault] [CDD]")
                   .On("[CDD].[AccountID] = [ACC].[AccountID]")
                   .Where("[CDD].[IsDeclarant] = 1");
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        var account = db.FirstOrDefault<GetAccountPoco>(sql);

                        // If we cant find anything, return null
                        if (account == null)
                        {
                            Logger.Debug(x => x.Message("Default primary declarant account not found"));
                            return null;
                        }

                        var accountResult = new AccountData { Addresses = new List<IAccountAddressData>() };

                        accountResult.InjectFrom(account);

                        var addressSql = Sql.Builder
                            .Select("*")
                            .From("[Crm].[AccountAddress] ADDR")
                            .Where(
                                "[ADDR].[AccountID] = @0 AND [IsPrimaryAddress] = 1",
                                accountResult.AccountId);

                        // get primary address and inject it to our result
                        var address = db.FirstOrDefault<GetAccountAddressPoco>(addressSql);

                        // If we got an address, then add it to the list
                        if (address != null)
                        {
                            IAccountAddressData addressResult = new AccountAddressData();
                            addressResult.InjectFrom(address);
                            accountResult.Addresses.Add(addressResult);
                        }

                        return accountResult;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while retrieving account").Exception(ex));
                throw;
            }
        }
    }
}
