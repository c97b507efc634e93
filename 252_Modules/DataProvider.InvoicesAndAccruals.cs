/*
 * Handles sales invoices, sales, purchase invoices and their accruals for the job-costing data
 * provider. Sales-side calls go to a SalesInvoiceImpl or SaleImpl that is built fresh on each call
 * over the shared m_DatabaseProvider. Purchase-invoice work runs here directly. Each method opens
 * its own database from m_DatabaseProvider, builds PetaPoco SQL and fetches POCO rows. InjectFrom
 * then copies properties with matching names into the contract data objects. The two accrual
 * lookups follow the same pattern, differ only in how suppliers are chosen, and return an empty
 * list rather than null when nothing is found.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SaleImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
        #region "SalesInvoice"

        /// <summary>
        /// Updates the Sales Invoice
        /// </summary>
        /// <param name="salesInvoice">The Sales Invoice to update.</param>
        public void UpdateSalesInvoice(ISalesInvoiceData salesInvoice)
        {
            // The implementation object is created per call and given only the database provider,
            // so nothing is held on it between calls.
            new SalesInvoiceImpl(m_DatabaseProvider).UpdateSalesInvoice(salesInvoice);
        }

        /// <summary>
        /// Gets the Sales associated with the SalesInvoice.
        /// </summary>
        /// <param name="salesInvoiceId">The id of the SalesInvoice to get the Sales from.</param>
        /// <returns>A list of all the Sales associated with the SalesInvoice.</returns>
        public IList<ISaleData> GetSalesAssociatedWithSalesInvoice(Guid salesInvoiceId)
        {
            return new SalesInvoiceImpl(m_DatabaseProvider).GetSalesAssociatedWithSalesInvoice(salesInvoiceId);
        }

        #endregion

        #region "Sales"

        /// <summary>
        /// Updates the Sales.
        /// </summary>
        /// <param name="saleRecordsToSave">The list of sale records to save.</param>
        public void UpdateSales(IList<ISaleData> saleRecordsToSave)
        {
            // Sale records are saved through SalesInvoiceImpl, while the status change below goes
            // through SaleImpl.
            new SalesInvoiceImpl(m_DatabaseProvider).UpdateSales(saleRecordsToSave);
        }

        /// <summary>
        /// Updates a list of sales's Sales Status
        /// </summary>
        /// <param name="saleIds">Ids of the sales to update</param>
        /// <param name="saleStatusId">Id of the new sales status</param>
        public void UpdateSalesStatus(IList<Guid> saleIds, Guid saleStatusId)
        {
            new SaleImpl(m_DatabaseProvider).UpdateSalesStatus(saleIds, saleStatusId);
        }

        #endregion

        #region "Purchase Invoice"

        /// <summary>
        /// Create purchase invoice 
        /// </summary>
        /// <param name="dataToSave">The Purchase Invoice to save</param>
        public IPurchaseInvoiceData CreatePurchaseInvoice(IPurchaseInvoiceData dataToSave)
        {
            // Any exception is logged with its details and then rethrown unchanged, so callers
            // still see the original failure.
            try
            {
                // The database is opened and enlisted for the duration of the insert; both are
                // disposed in reverse order when the block exits, including when an exception is
                // thrown.
                using (var d = m_DatabaseProvider.GetDatabase())
                using (d.Enlist())
                {
                    Logger.Debug(x => x.Message("About to add a Purchase Invoice "));

                    // set the key if it hasn't been set already
                    if (dataToSave.PurchaseInvoiceId == Guid.Empty)
                    {
                        // Guid.Empty means no key was supplied, so a comb GUID is generated; a
                        // caller-supplied ID is kept as is. The key is written onto dataToSave
                        // itself before the copy below, so the POCO and the returned object carry
                        // the same ID.
                        dataToSave.PurchaseInvoiceId = GuidComb.NewComb();
                    }

                    //create our petapoco POCO object to represent the PurchaseInvoiceData
                    var poco = new PurchaseInvoicePoco();

                    // set properties that are the same name in both the dataobject and the POCO object
                    poco.InjectFrom(dataToSave);

                    Logger.Debug(x => x.Message("Creating new Purchase Invoice with ID [{0}]:", dataToSave.PurchaseInvoiceId));

                    // Only properties copied by InjectFrom reach the row; POCO properties with no
                    // same-named counterpart in dataToSave keep their defaults.
                    d.Insert(poco);

                    // The caller's own object is returned, now carrying its key; nothing is read
                    // back from the database.
                    return dataToSave;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Creating PurchaseInvoice").Exception(ex));
                throw;
            }
        }

        public IPurchaseInvoiceData GetPurchaseInvoiceById(Guid purchaseInvoiceId)
        {

            using (var d = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message(string.Format("About to query database for PurchaseInvoice with ID: [{0}]", purchaseInvoiceId)));

                // The left join keeps the invoice row even when it has no accruals, and the
                // callback checks acc for null to cover that case. An invoice with three accruals
                // yields three rows, each repeating the invoice columns with a different accrual.
                var sql = Sql.Builder
                 .Select("[PI].*, [PIACC].*")
                 .From("[JobCosting].[PurchaseInvoice] [PI]")
                 .LeftJoin("[JobCosting].[PurchaseInvoiceAccrualView] [PIACC]")
                 .On("[PIACC].[PurchaseInvoiceID] = [PI].[PurchaseInvoiceID]")
                 .Where("[PI].[PurchaseInvoiceID] = @0", purchaseInvoiceId);

                // Stays null when no invoice matches the ID, and null is then returned to the
                // caller.
                IPurchaseInvoiceData purchaseInvoiceData = null;

                // For every PurchaseInvoice row, add the accruals to the PurchaseInvoice's list of accruals
                d.Fetch<PurchaseInvoicePoco, PurchaseInvoiceAccrualViewPoco, PurchaseInvoicePoco>(
                (pi, acc) =>
                {
                    // Only the first row builds the data object; later rows repeat the same
                    // invoice columns and only add accruals. This holds because the WHERE clause
                    // limits the result to a single invoice ID.
                    if (purchaseInvoiceData == null)
                    {
                        // First time we've come across a PurchaseInvoicePoco, create a data object for it
                        purchaseInvoiceData = CreatePurchaseInvoiceData(pi);
                    }

                    if (acc != null)
                    {
                        // Add the accruals associated with the PurchaseInvoicePoco
                        var data = CreateAccrualData(acc);
                        purchaseInvoiceData.PurchaseInvoiceAccruals.Add(data);
                    }

                    // Fetch collects these return values but they are not used; the result is
                    // built through the captured purchaseInvoiceData.
                    return pi;
                }, sql);

                Logger.Debug(x => x.Message(string.Format("Returning PurchaseInvoice with ID: [{0}]", purchaseInvoiceId)));
                return purchaseInvoiceData;
            }
        }

        /// <summary>
        /// Create Purchase Invoice Data
        /// </summary>
        /// <param name="purchaseInvoicePoco"></param>
        private IPurchaseInvoiceData CreatePurchaseInvoiceData(PurchaseInvoicePoco purchaseInvoicePoco)
        {
            // The accrual list is created here so GetPurchaseInvoiceById can add accruals to it
            // row by row without a null check.
            var data = new PurchaseInvoiceData { PurchaseInvoiceAccruals = new List<IPurchaseInvoiceAccrualData>() };
            data.InjectFrom(purchaseInvoicePoco);
            return data;
        }

        /// <summary>
        /// Create Accrual Data
        /// </summary>
        /// <param name="accrualPoco"></param>
        /// <returns></returns>
        private IPurchaseInvoiceAccrualData CreateAccrualData(PurchaseInvoiceAccrualViewPoco accrualPoco)
        {
            var data = new PurchaseInvoiceAccrualData();
            data.InjectFrom(accrualPoco);
            return data;
        }

        public IList<IPurchaseInvoiceAccrualData> GetNewAccrualsMatchingSupplierAndCurrency(
            Guid supplierId, Guid currencyId)
        {
            var accruals = new List<IPurchaseInvoiceAccrualData>();

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // A new accrual is one not yet linked to a purchase invoice and with no parent
                // charge line, restricted here to the given supplier and accrual currency.
                var sql = Sql.Builder
                    .Select("*")
                    .From("[JobCosting].[PurchaseInvoiceAccrualView]")
                    .Where(
                        "[SupplierID] = @0 AND [AccrualCurrencyID] = @1 AND [PurchaseInvoiceID] IS NULL AND [ParentChargeLineID] IS NULL",
                        supplierId, currencyId);

                Logger.Debug(
                    x => x.Message(string.Format(
                        "About to query database for PurchaseInvoice Accruals with SupplierID: [{0}] and CurrencyID: [{1}]",
                        supplierId, currencyId)));

                var purchaseInvoiceAccruals = db.Fetch<PurchaseInvoiceAccrualViewPoco>(sql);

                // Covers a null result from Fetch; an empty result skips the loop below and also
                // ends in an empty list.
                if (purchaseInvoiceAccruals == null)
                {
                    return accruals;
                }

                Logger.Debug(x => x.Message(string.Format("Mapping {0} new accruals which match SupplierID: [{1}] and CurrencyID: [{2}]",
                                            purchaseInvoiceAccruals.Count, supplierId, currencyId)));

                // Each view row becomes a new data object filled by matching property names,
                // preserving the order Fetch returned.
                foreach (var accrual in purchaseInvoiceAccruals)
                {
                    var data = new PurchaseInvoiceAccrualData();
                    data.InjectFrom(accrual);
                    accruals.Add(data);
                }
            }

            return accruals;
        }

        public IList<IPurchaseInvoiceAccrualData> GetNewAccrualsMatchingCassSuppliersAndCurrency(Guid currencyId)
        {
            var accruals = new List<IPurchaseInvoiceAccrualData>();

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // Instead of a single supplier, the inner join keeps only accruals whose supplier
                // has a CrmJobCostingDefault row with InvoicesViaCASS set to 1. Suppliers without
                // such a row drop out entirely.
                var sql = Sql.Builder
                    .Select("[PIV].*")
                    .From("[JobCosting].[PurchaseInvoiceAccrualView] [PIV]")
                    .InnerJoin("[JobCosting].[CrmJobCostingDefault] [CRM]")
                    .On("[PIV].[SupplierID] = [CRM].[AccountID]")
                    .Where(
                        "[PIV].[AccrualCurrencyID] = @0 AND [CRM].[InvoicesViaCASS] = 1 AND [PurchaseInvoiceID] IS NULL AND [ParentChargeLineID] IS NULL",
                        currencyId);

                Logger.Debug(x => x.Message(string.Format("About to query database for PurchaseInvoice Accruals for CASS suppliers with CurrencyID: [{0}]",
                                            currencyId)));

                var purchaseInvoiceAccruals = db.Fetch<PurchaseInvoiceAccrualViewPoco>(sql);

                // Same null guard as the supplier lookup above; with no rows, the caller gets an
                // empty list.
                if (purchaseInvoiceAccruals == null)
                {
                    return accruals;
                }

                Logger.Debug(x => x.Message(string.Format("Mapping {0} new accruals which match CurrencyID: [{1}]",
                                            purchaseInvoiceAccruals.Count, currencyId)));

                foreach (var accrual in purchaseInvoiceAccruals)
                {
                    var data = new PurchaseInvoiceAccrualData();
                    data.InjectFrom(accrual);
                    accruals.Add(data);
                }
            }

            return accruals;
        }

        #endregion
    }
}
