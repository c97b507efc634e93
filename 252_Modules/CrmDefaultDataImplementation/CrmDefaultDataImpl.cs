/*
 * Reads, updates and inserts an account's job-costing default record along with its currency link
 * rows. It uses PetaPoco against the JobCosting schema, and ValueInjecter to copy values between
 * the contract interface and the POCOs. Get joins the default row to its currency rows and folds
 * them into one object with a flat list of currency IDs. UpdateCrmDefaultData and Insert write the
 * main row, then pass the currency list to CreateCurrencyLinkRecords. Updating first deletes every
 * existing link row, so the stored currency set is replaced rather than merged, and both write
 * methods log any exception and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.CrmDefaultDataImplementation
{
    internal class CrmDefaultDataImpl
    {
        /// <summary>
        /// Logger named after the declaring type and shared by all instances; it takes the debug
        /// traces and the errors from the catch blocks.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Concrete result type built by Get, kept private so callers only see the interface.
        /// </summary>
        private class JobCostingCrmJobCostingDefaultData : IJobCostingCrmJobCostingDefaultData
        {
            public Guid CrmJobCostingDefaultId { get; set; }
            public Guid AccountId { get; set; }

            public Guid? InvoiceeId { get; set; }
            public Guid? TermsOfPaymentGeneralTermsId { get; set; }
            public Guid? TermsOfPaymentDutyVatId { get; set; }
            public Guid? VatCodeId { get; set; }

            public string AccountCode { get; set; }

            public bool ChargeVatAdvancementFee { get; set; }
            public decimal? RatePercentage { get; set; }
            public decimal? MinimumCharge { get; set; }
            public bool InvoicesViaCASS { get; set; }

            public IList<Guid> CurrencyList { get; set; }
        }

        internal IJobCostingCrmJobCostingDefaultData Get(IDatabaseProvider databaseProvider, Guid accountId)
        {
            // Stays null when no default row exists for the account, and Get returns null in that
            // case.
            IJobCostingCrmJobCostingDefaultData crmDefaultData = null;

            CrmJobCostingDefaultPoco crmDefaultPoco;
            using (var db = databaseProvider.GetDatabase())
            {
                // The LEFT JOIN keeps the default row even when it has no currency links. It
                // yields one result row per linked currency, or one row with empty currency
                // columns.
                var sql =
                    global::PetaPoco.Sql.Builder
                        .Append("SELECT JobCosting.CrmJobCostingDefault.*, JobCosting.CrmJobCostingDefaultCurrency.*")
                        .Append("FROM JobCosting.CrmJobCostingDefault")
                        .Append("LEFT JOIN JobCosting.CrmJobCostingDefaultCurrency on JobCosting.CrmJobCostingDefault.CrmJobCostingDefaultId = JobCosting.CrmJobCostingDefaultCurrency.CrmJobCostingDefaultId ")
                        .Append("WHERE JobCosting.CrmJobCostingDefault.AccountID = @0", accountId);

                // The relator's MapIt combines the joined rows into POCOs, and only the first
                // mapped POCO is used.
                crmDefaultPoco =
                    db.Query<CrmJobCostingDefaultPoco, CrmJobCostingDefaultCurrencyPoco, CrmJobCostingDefaultPoco>(
                        new CrmDefaultCurrencyRelator().MapIt, sql)?.FirstOrDefault();
            }

            if (crmDefaultPoco != null)
            {
                crmDefaultData = new JobCostingCrmJobCostingDefaultData();
                // InjectFrom copies only properties with the same name and type, and the POCO
                // holds currencies as rows rather than IDs, so the ID list is built here and
                // assigned after the copy.
                var currencyList = crmDefaultPoco.CrmJobCostingDefaultCurrencies.Select(x => x.CurrencyId).ToList();

                crmDefaultData.InjectFrom(crmDefaultPoco);
                crmDefaultData.CurrencyList = currencyList;
            }

            return crmDefaultData;
        }

        internal void UpdateCrmDefaultData(IDatabaseProvider databaseProvider, IJobCostingCrmJobCostingDefaultData dataToUpdate)
        {
            // Any failure is logged with the record ID and rethrown, keeping its original stack
            // trace.
            try
            {
                using (var db = databaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Looks the row up by its own ID, not by account. A missing row raises
                    // InvalidOperationException before anything is written.
                    var crmDefaultPoco = db.SingleOrDefault<CrmJobCostingDefaultPoco>(
                        "WHERE CrmJobCostingDefaultID = @0", dataToUpdate.CrmJobCostingDefaultId);

                    if (crmDefaultPoco == null)
                    {
                        throw new InvalidOperationException(string.Format("No CRM Job Costing Default Data was found to update with ID: [{0}])", dataToUpdate.CrmJobCostingDefaultId));
                    }

                    // Only same-named values are copied onto the loaded POCO, so columns the
                    // interface does not expose keep their stored values.
                    crmDefaultPoco.InjectFrom(dataToUpdate);
                    db.Update(crmDefaultPoco);

                    Logger.Debug(x => x.Message("Deleting existing CrmJobCostingDefaultCurrency link records linked with CrmJobCostingDefaultID {0}",
                        dataToUpdate.CrmJobCostingDefaultId));
                    // Removes all current link rows so they can be rebuilt from CurrencyList, and
                    // the links then match the list exactly. An empty list leaves no currencies.
                    db.Delete<CrmJobCostingDefaultCurrencyPoco>("WHERE CrmJobCostingDefaultID = @0", dataToUpdate.CrmJobCostingDefaultId);

                    CreateCurrencyLinkRecords(db, dataToUpdate);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to update existing CrmJobCostingDefault with ID: [{0}]",
                                            dataToUpdate.CrmJobCostingDefaultId).Exception(ex));
                throw;
            }
        }

        internal IJobCostingCrmJobCostingDefaultData Insert(IDatabaseProvider databaseProvider, IJobCostingCrmJobCostingDefaultData dataToAdd)
        {
            try
            {
                // An ID is generated only when the caller left it empty. It is set on dataToAdd
                // itself before the copy, so the POCO, every link row and the returned object
                // share it.
                if (dataToAdd.CrmJobCostingDefaultId == Guid.Empty)
                {
                    dataToAdd.CrmJobCostingDefaultId = GuidComb.NewComb();
                }

                using (var db = databaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var poco = new CrmJobCostingDefaultPoco();
                    poco.InjectFrom(dataToAdd);

                    Logger.Debug(
                            x => x.Message("Insert new CrmJobCostingDefault record into database with ID: {0}",
                                           poco.CrmJobCostingDefaultId));

                    db.Insert(poco);
                    CreateCurrencyLinkRecords(db, dataToAdd);
                }

                // Returns the same instance that was passed in, now holding the assigned ID.
                return dataToAdd;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert CrmJobCostingDefault into the database for Account ID: [{0}]", dataToAdd.AccountId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts one link row per CurrencyList entry, each with a fresh ID, through the database
        /// the caller opened. Duplicate IDs give duplicate rows, an empty list inserts nothing, and
        /// a null list makes the foreach throw.
        /// </summary>
        private void CreateCurrencyLinkRecords(global::PetaPoco.IDatabase database, IJobCostingCrmJobCostingDefaultData dataToUpdate)
        {
            foreach (var currencyId in dataToUpdate.CurrencyList)
            {
                var poco = new CrmJobCostingDefaultCurrencyPoco
                {
                    CrmJobCostingDefaultCurrencyId = GuidComb.NewComb(),
                    CrmJobCostingDefaultId = dataToUpdate.CrmJobCostingDefaultId,
                    CurrencyId = currencyId
                };
                Logger.Debug(string.Format("Creating new CrmJobCostingDefaultCurrency link record with ID {0}", poco.CrmJobCostingDefaultCurrencyId));
                database.Insert(poco);
            }

        }
    }
}
