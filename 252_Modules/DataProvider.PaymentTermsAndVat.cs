/*
 * Reads and writes job-costing reference data: terms of payment, VAT codes with their rates, and
 * the per-account CRM job-costing default record. The read methods each open their own PetaPoco
 * database from m_DatabaseProvider inside a using block, fetch POCOs, and copy them into contract
 * data objects with ValueInjecter's InjectFrom after the connection is disposed. The add and
 * update methods hand the work to helper classes (TermsOfPaymentImpl, VatCodeImpl,
 * CrmDefaultDataImpl), which are created fresh on each call and share only the database provider.
 * VAT code reads LEFT JOIN the rate table and let VatCodeRelator.MapIt build each VatCodePoco's
 * VatCodeRates list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.CrmDefaultDataImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.TermsOfPaymentImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.VatCodeImplementation;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
        #region Public implementations

        /// <summary>
        /// Gets all terms of payment
        /// </summary>
        public IList<IJobCostingTermsOfPaymentData> GetAllTermsOfPayment() 
        {
            // Only this read wraps its work this way: any failure is logged at error level, then
            // rethrown with a bare throw so the caller still sees the original exception and stack
            // trace.
            try
            {
                Logger.Debug("About to fetch TermsOfPaymentPocos from database");

                IList<TermsOfPaymentPoco> termsOfPaymentPocos;

                // A query that begins with WHERE lets PetaPoco generate the SELECT from the POCO's
                // table mapping, and "1=1" matches every row. Fetch returns a materialised list,
                // so the list stays usable after the database is disposed.
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                    termsOfPaymentPocos = db.Fetch<TermsOfPaymentPoco>("WHERE 1=1");

                var optionsToReturn = new List<IJobCostingTermsOfPaymentData>();

                // A null or empty fetch gives the caller an empty list, never null.
                if (termsOfPaymentPocos != null)
                {
                    Logger.Debug("Mapping termsofpayments to IJobCostingTermsOfPaymentData objects to return");

                    foreach (var termsOfPaymentPoco in termsOfPaymentPocos)
                    {
                        IJobCostingTermsOfPaymentData termsOfPaymentData = new JobCostingTermsOfPaymentData();
                        // InjectFrom copies the properties whose names and types match from the
                        // POCO onto the new data object.
                        termsOfPaymentData.InjectFrom(termsOfPaymentPoco);

                        optionsToReturn.Add(termsOfPaymentData);
                    }
                }

                return optionsToReturn;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch terms of payment from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets terms of payment
        /// </summary>
        public IJobCostingTermsOfPaymentData GetTermsOfPayment(Guid termsOfPaymentId)
        {
            Logger.Debug(x => x.Message("About to call database to fetch TermsOfPayment with ID: [{0}]", termsOfPaymentId));
            TermsOfPaymentPoco termsOfPaymentPoco;

            using (IDatabase db = m_DatabaseProvider.GetDatabase())
                termsOfPaymentPoco = db.FirstOrDefault<TermsOfPaymentPoco>("WHERE TermsOfPaymentID = @0", termsOfPaymentId);

            if (termsOfPaymentPoco == null)
            {
                // Null means not found, so callers must check for it. Unlike GetAllTermsOfPayment,
                // this method logs nothing on failure and lets exceptions pass straight to the
                // caller.
                return null;
            }
            else
            {
                var termsOfPaymentToReutrn = new JobCostingTermsOfPaymentData();

                Logger.Debug(x => x.Message("Mapping TermsOfPaymentPoco to JobCostingTermsOfPaymentData to return"));
                termsOfPaymentToReutrn.InjectFrom(termsOfPaymentPoco);

                return termsOfPaymentToReutrn;
            }
        }

        /// <summary>
        /// Updates a terms of pay entity
        /// </summary>
        public void UpdateTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment)
        {
            // A new helper is built for each call around the same database provider, so no state
            // carries over between calls.
            new TermsOfPaymentImpl(m_DatabaseProvider).UpdateTermsOfPayment(termsOfPayment);
        }

        /// <summary>
        /// Creates new Terms of pay
        /// </summary>
        public IJobCostingTermsOfPaymentData AddTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment)
        {
            return new TermsOfPaymentImpl(m_DatabaseProvider).AddTermsOfPayment(termsOfPayment);
        }

        /// <summary>
        /// Gets a specific vat code with its rates
        /// </summary>
        /// <param name="vatCodeId">The vatcode Id</param>
        public IJobCostingVatCodeData GetVatCode(Guid vatCodeId)
        {
            IJobCostingVatCodeData vatCodeDataToReturn = null;

            VatCodePoco vatCodePoco;

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // The LEFT JOIN keeps a VAT code that has no rates: it still returns one row, with
                // null rate columns.
                Sql sql =   Sql.Builder
                                .Append("SELECT JobCosting.VatCode.*, JobCosting.VatCodeRate.*")
                                .Append("FROM JobCosting.VatCode")
                                .Append("LEFT JOIN JobCosting.VatCodeRate on VatCode.VatCodeID = VatCodeRate.VatCodeID ")
                                .Append("WHERE JobCosting.VatCode.VatCodeID = @0", vatCodeId);

                // Query is enumerated lazily, so FirstOrDefault has to run here inside the using
                // block, while the database is still open.
                vatCodePoco = db.Query<VatCodePoco, VatCodeRatePoco, VatCodePoco>(new VatCodeRelator().MapIt, sql)?.FirstOrDefault();
            }

            if (vatCodePoco != null)
            {
                vatCodeDataToReturn = new JobCostingVatCodeData();

                // Each rate POCO is copied into a new JobCostingVatCodeRateData. InjectFrom
                // returns object, which is why the Cast back to the interface is needed. Select
                // needs VatCodeRates to be a non-null list.
                IList<IJobCostingVatCodeRateData> vatCodes = vatCodePoco.VatCodeRates.Select(x => new JobCostingVatCodeRateData().InjectFrom(x)).Cast<IJobCostingVatCodeRateData>().ToList();

                // The injection runs first and the mapped rate list is assigned after it, so the
                // converted rates are what the caller receives.
                vatCodeDataToReturn.InjectFrom(vatCodePoco);
                vatCodeDataToReturn.VatCodeRates = vatCodes;
            }

            // Stays null when no VAT code matches the ID.
            return vatCodeDataToReturn;
        }

        /// <summary>
        /// Updates the vat code
        /// </summary>
        public void UpdateVatCode(IJobCostingVatCodeData vatCode)
        {
            new VatCodeImpl(m_DatabaseProvider).UpdateVatCode(vatCode);
        }

        /// <summary>
        /// Adds a new vat code
        /// </summary>
        public IJobCostingVatCodeData AddVatCode(IJobCostingVatCodeData vatCode)
        {
            return new VatCodeImpl(m_DatabaseProvider).AddVatCode(vatCode);
        }

        /// <summary>
        /// Returns all vat codes with their rates
        /// </summary>
        public IList<IJobCostingVatCodeData> GetVatCodes()
        {
            var vatCodesToReturn = new List<IJobCostingVatCodeData>();

            IEnumerable<VatCodePoco> vatCodePocos;

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // There is no WHERE clause, so every VAT code is returned. A code with three rates
                // gives three joined rows, and a code with no rates gives one row.
                var sql =   Sql.Builder
                                .Append("SELECT JobCosting.VatCode.*, JobCosting.VatCodeRate.*")
                                .Append("FROM JobCosting.VatCode")
                                .Append("LEFT JOIN JobCosting.VatCodeRate on VatCode.VatCodeId = VatCodeRate.VatCodeId");

                Logger.Debug(x => x.Message(string.Format("Querying database to retrieve VatCodes with query: [{0}]", sql.SQL)));
                // Fetch materialises the relator's output. The count below and the mapping loop
                // then work on that list without querying again.
                vatCodePocos = db.Fetch<VatCodePoco, VatCodeRatePoco, VatCodePoco>(new VatCodeRelator().MapIt, sql);

                // The count is worked out outside the logging lambda. It is left null only when
                // the fetch returned null.
                string count = vatCodePocos != null ? vatCodePocos.Count().ToString() : null;
                Logger.Debug(x => x.Message(string.Format("Database returned [{0}] results", count)));
            }
            
            if (vatCodePocos != null)
            {
                foreach (var vat in vatCodePocos)
                {
                    // Same rate conversion as GetVatCode, done once for each VAT code in the
                    // fetched list.
                    var vatCodeRates = vat.VatCodeRates.Select(x => new JobCostingVatCodeRateData().InjectFrom(x)).Cast<IJobCostingVatCodeRateData>().ToList();

                    IJobCostingVatCodeData vatCodeData = new JobCostingVatCodeData();
                    vatCodeData.InjectFrom(vat);
                    vatCodeData.VatCodeRates = vatCodeRates;

                    vatCodesToReturn.Add(vatCodeData);
                }
            }

            return vatCodesToReturn;
        }
        
        /// <summary>
        /// Returns the Crm Job Costing Default Record for an account
        /// </summary>
        public IJobCostingCrmJobCostingDefaultData GetCrmJobCostingDefault(Guid accountId)
        {
            // Unlike the VAT and terms helpers, CrmDefaultDataImpl receives the database provider
            // as an argument to each call rather than through its constructor.
            Logger.Debug(x => x.Message(string.Format("About to call database to CrmJobCostingDefault record for Account ID [{0}", accountId)));
            var returnedData = new CrmDefaultDataImpl().Get(m_DatabaseProvider, accountId);
            Logger.Debug(x => x.Message(string.Format("Fetched a CrmJobCostingDefault record for Account ID [{0}", accountId)));

            return returnedData;
        }

        /// <summary>
        /// Inserts a new Crm Job Costing Default Record
        /// </summary>
        public IJobCostingCrmJobCostingDefaultData AddCrmJobCostingDefaultData(IJobCostingCrmJobCostingDefaultData dataToSave)
        {
            Logger.Debug(x => x.Message(string.Format("Creating a new CrmJobCostingDefault record for Account ID [{0}", dataToSave.AccountId)));
            var savedData = new CrmDefaultDataImpl().Insert(m_DatabaseProvider, dataToSave);
            // The ID that gets logged is read from the object returned by Insert, not from
            // dataToSave.
            Logger.Debug(x => x.Message(string.Format("Saved new CrmJobCostingDefault record for Account ID [{0}. ID of new record [{1}]", dataToSave.AccountId, savedData.CrmJobCostingDefaultId)));
            return savedData;
        }

        /// <summary>
        /// Updates an existing Crm Job Costing Default Record
        /// </summary>
        public void UpdateCrmJobCostingDefaultData(IJobCostingCrmJobCostingDefaultData dataToSave)
        {
            Logger.Debug(x => x.Message(string.Format("Updating existing CrmJobCostingDefault record with ID {0}", dataToSave.CrmJobCostingDefaultId)));
            // The update returns nothing, so the caller gets no confirmation beyond the absence of
            // an exception.
            new CrmDefaultDataImpl().UpdateCrmDefaultData(m_DatabaseProvider, dataToSave);
        }
        #endregion
    }
}
