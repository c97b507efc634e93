/*
 * Account reads of the CRM data provider. GetAccounts, GetAccountAddresses, GetCrmAiStatements and
 * GetCrmDocuments each open a database from m_DatabaseProvider, enlist it, fetch PetaPoco rows and
 * copy them into data-contract objects with InjectFrom. GetAccounts and GetAccountAddresses take a
 * filter from the caller and return null when the fetch gives null. GetCrmAiStatements and
 * GetCrmDocuments select the child rows of the accounts with a given short code and always return
 * a list. The two single-account lookups go through the GetAccount helper, passing it a SQL file
 * name and a where clause. Three of the methods log a failure and then rethrow it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Returns an account with the specified account number
        /// </summary>
        /// <param name="accountNumber">Account Number to search for</param>
        /// <returns>Returns a matched account. Returns null if not found</returns>
        public IAccountData GetAccountByAccountNumber(string accountNumber)
        {
            try
            {
                Logger.Trace(x => x.Message("Getting Account with account number [{0}]", accountNumber));

                // Only active accounts match: the account number is bound as @0 and true as @1 in
                // the where clause, which is passed to GetAccount along with the Account.sql name.
                return GetAccount("Account.sql", "ACC.AccountNumber = @0 AND ACC.IsActive = @1", accountNumber, true);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting an Account by account number [{0}]", accountNumber).Exception(ex));
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        /// <summary>
        /// sequoiaQuery and its QueryValue must not be null, because the filter text goes into the
        /// SQL as given. A QueryValue that starts with WHERE, in any letter case, is appended as it
        /// is; otherwise WHERE is put in front of it. So "IsActive = 1" and "where IsActive = 1"
        /// both select from [Crm].[Account] with that condition.
        /// </summary>
        public IList<IAccountData> GetAccounts(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get accounts using where clause [{0}] received", sequoiaQuery.QueryValue));
            using (var db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                // Select
                var initialSelect = sequoiaQuery.QueryValue.StartsWith("WHERE", true, CultureInfo.InvariantCulture)
                                        ? string.Format("SELECT * FROM [Crm].[Account] {0}", sequoiaQuery.QueryValue)
                                        : string.Format("SELECT * FROM [Crm].[Account] WHERE {0}", sequoiaQuery.QueryValue);

                // Fetch Results
                var accountsPoco = db.Fetch<GetAccountPoco>(initialSelect);
                // A null from Fetch is passed on as null; an empty result set gives an empty list
                // instead.
                if (accountsPoco == null)
                {
                    Logger.Debug(x => x.Message("Database returned NULL from [Crm].[Account] for query: [{0}]", initialSelect));

                    return null;
                }

                var accounts = new List<IAccountData>();
                foreach (var accountsPocoItem in accountsPoco)
                {
                    // InjectFrom copies each poco property onto the AccountData property with the
                    // same name and type.
                    var account = new AccountData();
                    account.InjectFrom(accountsPocoItem);

                    accounts.Add(account);
                }
                Logger.Debug(x => x.Message("Returning {0} results", accounts.Count));

                return accounts;
            }
        }

        /// <summary>
        /// Same steps as GetAccounts but over [Crm].[AccountAddress], with the same rule for adding
        /// the WHERE prefix to QueryValue.
        /// </summary>
        public IList<IAccountAddressData> GetAccountAddresses(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get account addresses using where clause [{0}] received", sequoiaQuery.QueryValue));
            using (var db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                // Select
                var initialSelect = sequoiaQuery.QueryValue.StartsWith("WHERE", true, CultureInfo.InvariantCulture)
                                        ? string.Format("SELECT * FROM [Crm].[AccountAddress] {0}", sequoiaQuery.QueryValue)
                                        : string.Format("SELECT * FROM [Crm].[AccountAddress] WHERE {0}", sequoiaQuery.QueryValue);

                // Fetch Results
                var accountsPoco = db.Fetch<GetAccountAddressPoco>(initialSelect);
                if (accountsPoco == null)
                {
                    Logger.Debug(x => x.Message("Database returned NULL from [Crm].[AccountAddress] for query: [{0}]", initialSelect));

                    return null;
                }

                var accounts = new List<IAccountAddressData>();
                foreach (var accountsPocoItem in accountsPoco)
                {
                    var account = new AccountAddressData();
                    account.InjectFrom(accountsPocoItem);

                    accounts.Add(account);
                }
                Logger.Debug(x => x.Message("Returning {0} results", accounts.Count));

                return accounts;
            }
        }

        /// <summary>
        /// Returns the [Crm].[CrmAiStatement] rows of every account whose ShortCode equals
        /// shortCode, so several accounts that share a short code all contribute rows; shortCode is
        /// checked before any logging or database work.
        /// </summary>
        public IList<ICrmAiStatementData> GetCrmAiStatements(string shortCode)
        {
            Check.ArgumentNotNullString(shortCode, "shortCode");

            Logger.Trace(x => x.Message("Looking for existing Crm Aistatement(s) for Account [{0}]", shortCode));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The accountShortCode property of this anonymous object supplies the named
                    // @accountShortCode parameter of the SQL below.
                    var productIdentifier = new { accountShortCode = shortCode };

                    const string Sql = @"select * from Crm.CrmAiStatement
where Crm.CrmAiStatement.AccountID in (select AccountID from Crm.Account where Crm.Account.ShortCode = @accountShortCode)";

                    var sqlToRun = new Sql(Sql, productIdentifier);

                    var crmAiStatements = db.Fetch<CrmAiStatementPoco>(sqlToRun);

                    IList<ICrmAiStatementData> crmAiStatementsToReturn = new List<ICrmAiStatementData>();

                    // A null fetch is logged and the empty list is kept, so callers always get a
                    // list back.
                    if (crmAiStatements == null)
                    {
                        Logger.Debug(x => x.Message("No matching Product found"));
                    }
                    else
                    {
                        foreach (var crmAiStatementPoco in crmAiStatements)
                        {
                            var crmAiStatementsData = new CrmAiStatementData();
                            crmAiStatementsData.InjectFrom(crmAiStatementPoco);

                            crmAiStatementsToReturn.Add(crmAiStatementsData);
                        }
                    }

                    return crmAiStatementsToReturn;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while Looking for existing Crm Aistatement(s) for Account [{0}]", shortCode).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Selects the primary declarant account through DefaultDeclarantAccount.sql, using a fixed
        /// where clause with no parameters; unlike the account-number lookup, a failure here is not
        /// logged.
        /// </summary>
        public IAccountData GetDefaultDeclarantAccount()
        {
            return GetAccount("DefaultDeclarantAccount.sql", "CDD.IsPrimaryDeclarant = 1");
        }

        /// <summary>
        /// Same steps as GetCrmAiStatements but over [Crm].[CrmDocument]: it returns the rows of
        /// the accounts with this short code, and an empty list when the fetch gives null.
        /// </summary>
        public IList<ICrmDocumentData> GetCrmDocuments(string shortCode)
        {
            Check.ArgumentNotNullString(shortCode, "shortCode");

            Logger.Trace(x => x.Message("Looking for existing Crm Document(s) for Account [{0}]", shortCode));
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var productIdentifier = new { accountShortCode = shortCode };

                    const string Sql = @"select * from Crm.CrmDocument
where Crm.CrmDocument.AccountID in (select AccountID from Crm.Account where Crm.Account.ShortCode = @accountShortCode)";
                    var sqlToRun = new Sql(Sql, productIdentifier);

                    var crmDocuments = db.Fetch<CrmDocumentPoco>( sqlToRun);

                    IList<ICrmDocumentData> crmDocumentsToReturn = new List<ICrmDocumentData>();

                    if (crmDocuments == null)
                    {
                        Logger.Debug(x => x.Message("No matching Product found"));
                    }
                    else
                    {
                        foreach (var crmDocumentPoco in crmDocuments)
                        {
                            var crmDocumentsData = new CrmDocumentData();
                            crmDocumentsData.InjectFrom(crmDocumentPoco);

                            crmDocumentsToReturn.Add(crmDocumentsData);
                        }
                    }

                    return crmDocumentsToReturn;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while Looking for existing Crm Document(s) for Account [{0}]", shortCode).Exception(ex));
                throw;
            }
        }
    }
}
