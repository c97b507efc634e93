// Written for the build: the database access of the translator registration page (no file of the first commit holds it):
// the translators ([Worksheet].[WorksheetTranslator]), the customers ([Crm].[Account]) and the links between them
// ([System].[WorksheetTranslatorAccount]), through the product's PetaPocoDatabase on the "SequoiaDatabase" connection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.Worksheet.Mmc.Domain;
using log4net;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
    /// <summary>
    /// Reads and writes the translator, customer and link tables. Each method opens its own
    /// PetaPocoDatabase, disposed by its using block, and catches any exception: it is logged, its
    /// message is appended to the caller's error list, and reads return an empty list instead of
    /// throwing.
    /// </summary>
    public class DataAccess
    {
        private const string DatabaseName = "SequoiaDatabase";
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>The translators, each with the accounts linked to it; on failure the error is added to <paramref name="errors"/>.</summary>
        public IList<WorksheetTranslatorPoco> GetAllTranslators(IList<string> errors)
        {
            try
            {
                using (var database = new PetaPocoDatabase(DatabaseName))
                {
                    // All three tables are loaded whole and joined in memory below.
                    IList<WorksheetTranslatorPoco> translators = database.FetchAll<WorksheetTranslatorPoco>("Worksheet", "WorksheetTranslator");
                    // Accounts are indexed by AccountID for the lookups below; a repeated
                    // AccountID makes ToDictionary throw, which ends up in the catch.
                    Dictionary<Guid, AccountPoco> accounts = database.FetchAll<AccountPoco>("Crm", "Account").ToDictionary(a => a.AccountID);
                    IList<WorksheetTranslatorAccountPoco> links = database.FetchAll<WorksheetTranslatorAccountPoco>("System", "WorksheetTranslatorAccount");
                    foreach (WorksheetTranslatorPoco translator in translators)
                    {
                        // Scans all links for each translator, so the work grows with translators
                        // times links.
                        foreach (WorksheetTranslatorAccountPoco link in links.Where(l => l.WorksheetTranslatorID == translator.WorksheetTranslatorID))
                        {
                            AccountPoco account;
                            // A link whose account was not found in the accounts table is skipped
                            // rather than failing the read.
                            if (accounts.TryGetValue(link.AccountID, out account))
                            {
                                translator.LinkedAccounts.Add(account);
                            }
                        }
                    }
                    return translators;
                }
            }
            catch (Exception exception)
            {
                Logger.Error("Could not read the worksheet translators", exception);
                errors.Add(exception.Message);
                // An empty list on failure means the caller must check the error list to tell a
                // failure from an empty table.
                return new List<WorksheetTranslatorPoco>();
            }
        }

        /// <summary>The customer accounts; on failure the error is added to <paramref name="errors"/>.</summary>
        public IList<AccountPoco> GetAllCustomers(IList<string> errors)
        {
            try
            {
                using (var database = new PetaPocoDatabase(DatabaseName))
                {
                    // The rows are fetched before the using block disposes the database.
                    return database.FetchAll<AccountPoco>("Crm", "Account");
                }
            }
            catch (Exception exception)
            {
                Logger.Error("Could not read the customers", exception);
                errors.Add(exception.Message);
                return new List<AccountPoco>();
            }
        }

        /// <summary>Inserts or updates the translator and replaces its account links with <see cref="WorksheetTranslatorPoco.LinkedAccounts"/>.</summary>
        public void UpdateTranslator(WorksheetTranslatorPoco translator, List<string> errors)
        {
            try
            {
                using (var database = new PetaPocoDatabase(DatabaseName))
                {
                    // Looking the translator up by its ID decides between insert and update, so
                    // the same method saves both new and existing translators.
                    if (database.FetchSingle<WorksheetTranslatorPoco>("Worksheet", "WorksheetTranslator", "WorksheetTranslatorID", translator.WorksheetTranslatorID) == null)
                    {
                        database.Insert("Worksheet", "WorksheetTranslator", "WorksheetTranslatorID", translator);
                    }
                    else
                    {
                        database.Update("Worksheet", "WorksheetTranslator", "WorksheetTranslatorID", translator);
                    }

                    // Deletes every existing link of the translator first, so after the inserts
                    // below the stored links are exactly the current LinkedAccounts.
                    database.Execute(string.Format("DELETE FROM [System].[WorksheetTranslatorAccount] WHERE [WorksheetTranslatorID] = '{0}'", translator.WorksheetTranslatorID));
                    foreach (AccountPoco account in translator.LinkedAccounts)
                    {
                        database.Insert("System", "WorksheetTranslatorAccount", "WorksheetTranslatorAccountID",
                            new WorksheetTranslatorAccountPoco { AccountID = account.AccountID, WorksheetTranslatorID = translator.WorksheetTranslatorID });
                    }
                }
            }
            catch (Exception exception)
            {
                // The error text names the translator so the log shows which save failed.
                Logger.Error(string.Format("Could not save the worksheet translator [{0}]", translator.TranslatorName), exception);
                errors.Add(exception.Message);
            }
        }
    }
}
