/*
 * Reads and writes job-costing purchase invoices, sales invoices, sales and control configuration
 * for the IJobCostingDataProvider contract. Some methods open a database from m_DatabaseProvider,
 * use it for one call and dispose it. Others build a new helper object around the same
 * m_DatabaseProvider and return what it gives back. Writes work in three ways: a soft delete on a
 * loaded row, a direct UPDATE statement, or copying the caller's data onto a poco with InjectFrom.
 * The three wrapped write methods log any exception and rethrow it; the directly written reads
 * have no catch of their own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ControlConfigurationImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SaleImplementation;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
		/// <summary>
		/// The row is kept and only flagged IsDeleted, stamped with the user and the application's
		/// local time; GetPurchaseInvoices later filters such rows out. A missing ID throws
		/// InvalidOperationException, and the catch below logs that as well before rethrowing with
		/// the original stack.
		/// </summary>
		public void DeletePurchaseInvoice(Guid purchaseInvoiceId, Guid requestingUserId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var poco = database.SingleOrDefault<PurchaseInvoicePoco>("WHERE [PurchaseInvoiceID] = @0", purchaseInvoiceId);
                    if (poco == null)
                    {
                        throw new InvalidOperationException(string.Format("No Purchase Invoice found with ID [{0}]", purchaseInvoiceId));
                    }
                    poco.IsDeleted = true;
                    poco.ModifiedOn = DateTime.Now;
                    poco.ModifiedBy = requestingUserId;
                    database.Update(poco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when Deleting PurchaseInvoice: [{0}]", purchaseInvoiceId)).Exception(ex));
                throw;
            }
        }

		/// <summary>
		/// Copies same-named properties from the incoming data onto a new poco and writes it with
		/// Update inside the enlisted scope.
		/// </summary>
		public IPurchaseInvoiceData SavePurchaseInvoice(IPurchaseInvoiceData dataToSave)
        {
            try
            {   
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Logger.Debug(x => x.Message("About to update a Purchase Invoice "));
                        // An empty ID is given a GuidComb value on dataToSave itself before the
                        // copy, so the instance returned to the caller carries the ID that was
                        // written.
                        if (dataToSave.PurchaseInvoiceId == Guid.Empty)
                        {
                            dataToSave.PurchaseInvoiceId = GuidComb.NewComb();
                        }
                        var poco = new PurchaseInvoicePoco();
                        poco.InjectFrom(dataToSave);
                        Logger.Debug(x => x.Message("Saving Purchase Invoice with ID [{0}]:", poco.PurchaseInvoiceStatusId));
                        database.Update(poco);

                        return dataToSave;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Saving PurchaseInvoice").Exception(ex));
                throw;
            }
		}

        /// <summary>
        /// Changes the status with a single UPDATE rather than loading the row first. ModifiedOn
        /// comes from the server's GetDate(), not from DateTime.Now as in DeletePurchaseInvoice. An
        /// ID that matches no row changes nothing and raises no error, and the success debug line
        /// is still written.
        /// </summary>
        public void UpdateSalesInvoiceStatus(Guid salesInvoiceId, Guid status, Guid user)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var sql = global::PetaPoco.Sql.Builder
                                .Append("Update JobCosting.SalesInvoice set StatusID=@0, ModifiedBy=@1, ModifiedOn=GetDate()", status, user)
                                .Where("SalesInvoiceID = @0", salesInvoiceId);
                        database.Execute(sql);
                    }
                }
                Logger.Debug(x => x.Message(string.Format("SalesInvoice record successfully updated with status ID [{0}]", status)));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to update the SalesInvoice Status").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no sale matches; otherwise it copies the poco's
        /// properties into a new SaleData. There is no catch here, so database errors reach the
        /// caller without being logged by this method.
        /// </summary>
        public ISaleData GetSaleRecord(Guid saleId)
        {
            Logger.Debug(x => x.Message(string.Format("Fetching JobCosting.Sale with SaleID [{0}]", saleId)));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var saleRet = database.FirstOrDefault<SalePoco>("WHERE SaleID = @0", saleId);
                if (saleRet == null)
                {
                    Logger.Debug(x => x.Message(string.Format("No Sale was found with ID: [{0}]", saleId)));
                    return null;
                }
                var assembledModel = new SaleData();

                assembledModel.InjectFrom(saleRet);

                return assembledModel;
            }
        }

        /// <summary>
        /// This and the next four methods each build a new helper around m_DatabaseProvider on
        /// every call and pass its result straight back.
        /// </summary>
        public Guid? GetSalesInvoiceAssociatedToSale(Guid saleId)
        {
            return new SaleImpl(m_DatabaseProvider).GetSalesInvoiceAssociatedToSale(saleId);
        }

        public ISalesInvoiceData GetSalesInvoiceById(Guid salesInvoiceId)
        {
            return new SalesInvoiceImpl(m_DatabaseProvider).GetSalesInvoiceById(salesInvoiceId);
        }

        public void UpdateSalesInvoiceNumberById(Guid salesInvoiceId, string salesInvoiceNumber)
        {
            new SalesInvoiceImpl(m_DatabaseProvider).UpdateSalesInvoiceNumberById(salesInvoiceId, salesInvoiceNumber);
        }

        public IJobCostingControlConfigurationData GetControlConfiguration()
        {
            return new ControlConfigurationImpl(m_DatabaseProvider).GetControlConfiguration();
        }

        public void SaveJobCostingControlConfiguration(IJobCostingControlConfigurationData dataToSave)
        {
            new ControlConfigurationImpl(m_DatabaseProvider).SaveControlConfiguration(dataToSave);
        }

        /// <summary>
        /// Soft-deleted invoices are always excluded by appending the IsDeleted test, with or
        /// without a joining AND. For example, an empty clause from GetWhereClause becomes
        /// "[PI].[IsDeleted] = 0", and a clause X becomes "X AND [PI].[IsDeleted] = 0".
        /// </summary>
        public IList<IPurchaseInvoiceData> GetPurchaseInvoices(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatsIds)
        {
            var whereClause = new StringBuilder(GetWhereClause(dateFrom, dateTo, purchaseInvoiceStatsIds));
            whereClause.Append(whereClause.Length == 0 ? "[PI].[IsDeleted] = 0" : " AND [PI].[IsDeleted] = 0");

            // dateFrom and dateTo are bound as the statement's @0 and @1 parameters for the
            // generated clause to refer to. Because of the inner join, an invoice with no row in
            // PurchaseInvoiceAccrualView is not returned.
            var sqlQuery = global::PetaPoco.Sql.Builder.Select("[PI].*, [PIACC].*")
                        .From("[JobCosting].[PurchaseInvoice] [PI]")
                        .InnerJoin("[JobCosting].[PurchaseInvoiceAccrualView] [PIACC]").On("[PIACC].[PurchaseInvoiceID] = [PI].[PurchaseInvoiceID]")
                        .Where(whereClause.ToString(), dateFrom, dateTo);

            // Results are gathered here instead of in Fetch's own list, because the relator
            // callback returns null for every row.
            var purchaseInvoiceDataList = new List<IPurchaseInvoiceData>();
            
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                database.Fetch<PurchaseInvoicePoco, PurchaseInvoiceAccrualViewPoco, PurchaseInvoicePoco>((poco, accPoco) =>
                {
                    // each invoice once, with its accrual rows, as GetPurchaseInvoicesImpl maps them; PetaPoco's closing call hands in no row
                    if (poco == null) return null;
                    // The search covers the whole list, so rows for one invoice don't need to
                    // arrive next to each other. For example, rows (A,a1), (B,b1), (A,a2) give
                    // invoice A with two accruals and B with one. The lookup is linear, so cost
                    // grows with invoices times rows.
                    var purchaseInvoiceData = purchaseInvoiceDataList.Find(x => x.PurchaseInvoiceId == poco.PurchaseInvoiceId);
                    if (purchaseInvoiceData == null)
                    {
                        purchaseInvoiceData = new PurchaseInvoiceData { PurchaseInvoiceAccruals = new List<IPurchaseInvoiceAccrualData>() };
                        purchaseInvoiceData.InjectFrom(poco);
                        purchaseInvoiceDataList.Add(purchaseInvoiceData);
                    }
                    // Every joined row adds exactly one accrual to its invoice, including a
                    // repeated accrual row.
                    var accrualData = new PurchaseInvoiceAccrualData();
                    accrualData.InjectFrom(accPoco);
                    purchaseInvoiceData.PurchaseInvoiceAccruals.Add(accrualData);

                    return null;
                }, sqlQuery);
            }
            return purchaseInvoiceDataList;
        }

        /// <summary>
        /// Logs the request, then hands the filters to a new GetPurchaseInvoicesImpl.
        /// </summary>
        public IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCosts(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds)
        {
            Logger.Debug(x => x.Message("Processing request to get Purchase Invoices"));

            return new GetPurchaseInvoicesImpl(m_DatabaseProvider).GetPurchaseInvoicesWithActualCosts(dateFrom, dateTo, purchaseInvoiceStatusIds, actualCostsStatusIds);
        }

        /// <summary>
        /// Same pattern as the purchase version, but for sales invoices and their sales.
        /// </summary>
        public IList<ISalesInvoiceData> GetSalesInvoicesWithSales(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds)
        {
            Logger.Debug(x => x.Message("Processing request to get Sales Invoices"));

            return new GetSalesInvoicesImpl(m_DatabaseProvider).GetSalesInvoicesWithSales(dateFrom, dateTo, salesInvoiceStatusIds, salesStatusIds);
        }

        /// <summary>
        /// Only the identifier's Id is passed on, so a null transferBatchId throws
        /// NullReferenceException before any helper work starts.
        /// </summary>
        public IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCostsByTransferId(IEntityIdentifier transferBatchId)
        {
            Logger.Debug(x => x.Message("Processing request to get Purchase Invoices by transfer ID"));
            return new GetPurchaseInvoicesImpl(m_DatabaseProvider).GetPurchaseInvoicesWithActualCostsByTransferId(transferBatchId.Id);
        }

        /// <summary>
        /// Like the purchase variant, it passes only transferBatchId.Id to a new
        /// GetSalesInvoicesImpl.
        /// </summary>
        public IList<ISalesInvoiceData> GetSalesInvoicesWithSalesByTransferId(IEntityIdentifier transferBatchId)
        {
            Logger.Debug(x => x.Message("Processing request to get all Sales Invoices which have Sales associated to a Transfer Batch"));
            return new GetSalesInvoicesImpl(m_DatabaseProvider).GetSalesInvoicesWithSalesByTransferId(transferBatchId.Id);
        }
    }
}
