using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.PetaPoco;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLine;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation;
    using CYRETIX.Sequoia.DataProvider.Contracts;

    /// <summary>
    /// The Job Costing Data Provider.
    /// </summary>
    public partial class DataProvider : IJobCostingDataProvider
    {
        /// <summary>
        /// The get charge lines with invoiceable sales by invoicee and date.
        /// </summary>
        /// <param name="invoiceeId">
        /// The invoicee id.
        /// </param>
        /// <param name="dateFrom">
        /// The date from.
        /// </param>
        /// <param name="dateTo">
        /// The date to.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<IChargeLineData> GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate(Guid invoiceeId, DateTime dateFrom, DateTime dateTo)
        {
            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to invoke database to for invoiceable sales view results for invoicee with ID: [{0}] from date {1} to date {2}", invoiceeId, dateFrom, dateTo));
                var invoiceableChargelines = database.Fetch<InvoiceableSalesViewPoco>("WHERE [InvoiceeID] = @0 AND [CreatedOn] > @1 AND [CreatedOn] < @2", invoiceeId, dateFrom, dateTo);

                var ids = invoiceableChargelines.Select(x => x.ChargeLineId).ToList();
                var chargeLines = new List<IChargeLineData>();
                foreach (var list in GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(ids))
                {
                    var sql = Sql.Builder.Select("[CL].*, [Accr].*, [Sale].*").From("[JobCosting].[ChargeLine] [CL]")
                        .LeftJoin("[JobCosting].[Accrual] [Accr]").On("[Accr].[ChargeLineID] = [CL].[ChargeLineID] AND [Accr].[IsDeleted] = 0")
                        .LeftJoin("[JobCosting].[Sale]").On("[Sale].[ChargeLineID] = [CL].[ChargeLineID] AND [Sale].[IsDeleted] = 0")
                        .Where("[CL].[ChargeLineID] in (@0)", list);

                    Logger.Debug(x => x.Message("Now invoking database to for matching charge lines"));
                    database.Fetch<ChargeLinePoco, AccrualPoco, SalePoco, ChargeLinePoco>(
                        (cl, a, s) =>
                        {
                            chargeLines.Add(a == null ? (s == null ? (IChargeLineData)new ChargeLineWithoutSalesAndAccrual(cl) : new ChargeLineWithSalesOnly(cl, s)) : new ChargeLineWithSalesAndAccrual(cl, a, s));
                            return cl;
                        },
                        sql);
                }

                Logger.Debug(x => x.Message("Returning {0} charge lines", chargeLines.Count));
                return chargeLines;
            }
        }

        /// <summary>
        /// The get job costing header finalised status.
        /// </summary>
        /// <param name="jobCostingHeaderId">
        /// The job costing header id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetJobCostingHeaderFinalisedStatus(Guid jobCostingHeaderId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to call database to fetch JobCostingHeader Finalised Status with ID: [{0}]", jobCostingHeaderId));
                var sql = Sql.Builder.Select("[JobCosting].[JobCostingHeader].[IsFinalised]").From("[JobCosting].[JobCostingHeader]")
                                  .Where("[JobCosting].[JobCostingHeader].[JobCostingHeaderID] = @0 ", jobCostingHeaderId);
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    return db.Single<bool>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception during GetJobCostingHeaderFinalisedStatus for jobCostingHeaderId: [{0}]", jobCostingHeaderId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The get parents associated to sales invoice.
        /// </summary>
        /// <param name="salesInvoiceId">
        /// The sales invoice id.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<Guid> GetParentsAssociatedToSalesInvoice(Guid salesInvoiceId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to call database to GetParentsAssociatedToSalesInvoice for SalesInvoice with ID: [{0}]", salesInvoiceId));
                var sql = Sql.Builder.Select("DISTINCT [JobHeaderID]")
                                  .From("[JobCosting].[SaleParentView]")
                                  .Where("[SalesInvoiceID] = @0", salesInvoiceId);
                using (var db = this.m_DatabaseProvider.GetDatabase())
                {
                    return db.Fetch<Guid>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception during GetParentsAssociatedToSalesInvoice for SalesInvoice with ID: [{0}]", salesInvoiceId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The get sales items for transfer.
        /// </summary>
        /// <param name="dateFrom">
        /// The date from.
        /// </param>
        /// <param name="dateTo">
        /// The date to.
        /// </param>
        /// <param name="salesInvoiceStatusIds">
        /// The sales invoice status ids.
        /// </param>
        /// <param name="salesStatusIds">
        /// The sales status ids.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<ISalesItemForTransferData> GetSalesItemsForTransfer(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds)
        {
            Logger.Debug(x => x.Message("Processing request to get Sales Invoices"));
            var impl = new GetSalesInvoicesImpl(this.m_DatabaseProvider);
            return impl.GetSalesItemsForTransfer(dateFrom, dateTo, salesInvoiceStatusIds, salesStatusIds);
        }

        /// <summary>
        /// The get costs items for transfer.
        /// </summary>
        /// <param name="dateFrom">
        /// The date from.
        /// </param>
        /// <param name="dateTo">
        /// The date to.
        /// </param>
        /// <param name="purchaseInvoiceStatusIds">
        /// The purchase invoice status ids.
        /// </param>
        /// <param name="actualCostsStatusIds">
        /// The actual costs status Ids.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<ICostsItemForTransferData> GetCostsItemsForTransfer(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds)
        {
            Logger.Debug(x => x.Message("Processing request to get Purchase Invoices"));
            var impl = new GetPurchaseInvoicesImpl(this.m_DatabaseProvider);
            return impl.GetPurchaseInvoicesForTransfer(dateFrom, dateTo, purchaseInvoiceStatusIds, actualCostsStatusIds);
        }

        /// <summary>
        /// The get transferred sales by batch id.
        /// </summary>
        /// <param name="transferBatchId">
        /// The transfer batch id.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<ISalesItemForTransferData> GetTransferredSalesByBatchId(Guid transferBatchId)
        {
            Logger.Debug(x => x.Message("Processing request to get transferred sales by batch id [{0}]", transferBatchId));
            var impl = new GetSalesInvoicesImpl(this.m_DatabaseProvider);
            return impl.GetTransferredSalesByBatchId(transferBatchId);
        }

        /// <summary>
        /// The get transferred costs by batch id.
        /// </summary>
        /// <param name="transferBatchId">
        /// The transfer batch id.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<ICostsItemForTransferData> GetTransferredCostsByBatchId(Guid transferBatchId)
        {
            Logger.Debug(x => x.Message("Processing request to get transferred costs by batch id [{0}]", transferBatchId));
            var impl = new GetPurchaseInvoicesImpl(this.m_DatabaseProvider);
            return impl.GetTransferredCostsByBatchId(transferBatchId);
        }

        /// <summary>
        /// The get sanitised sql where clause.
        /// </summary>
        /// <param name="currentWhereClause">
        /// The current where clause.
        /// </param>
        /// <param name="latestCreatedOn">
        /// The latest created on.
        /// </param>
        /// <param name="sqlParametersCount">
        /// The sql parameters count.
        /// </param>
        /// <param name="columnToOrderBy">
        /// The column to order by.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetSanitisedSqlWhereClause(string currentWhereClause, DateTime? latestCreatedOn, int sqlParametersCount, string columnToOrderBy)
        {
            if (string.IsNullOrEmpty(currentWhereClause) && !latestCreatedOn.HasValue)
            {
                return "IsDeleted = 0";
            }

            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Format("IsDeleted = 0 AND [{0}] > @{1}", columnToOrderBy, (sqlParametersCount - 1));
            }

            var sanitisedWhereClause = latestCreatedOn != null ? currentWhereClause + string.Format(" AND [{0}] > @{1}", columnToOrderBy, (sqlParametersCount - 1)) : currentWhereClause;
            sanitisedWhereClause += " AND IsDeleted = 0";

            return sanitisedWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase)
                               ? sanitisedWhereClause.Substring(5).TrimStart(new char[0])
                               : sanitisedWhereClause;
        }

        /// <summary>
        /// The get sql parameters.
        /// </summary>
        /// <param name="currentParameters">
        /// The current parameters.
        /// </param>
        /// <param name="latestCreatedOn">
        /// The latest created on.
        /// </param>
        /// <returns>
        /// The <see cref="object[]"/>.
        /// </returns>
        private object[] GetSqlParameters(IEnumerable<object> currentParameters, DateTime? latestCreatedOn)
        {
            if (!latestCreatedOn.HasValue)
            {
                return currentParameters.ToArray();
            }

            var parameters = currentParameters.ToList();
            parameters.Add(latestCreatedOn.Value);
            return parameters.ToArray();
        }

        /// <summary>
        /// The delete accrual.
        /// </summary>
        /// <param name="database">
        /// The database.
        /// </param>
        /// <param name="chargeLineId">
        /// The charge line id.
        /// </param>
        private void DeleteAccruals(IDatabase database, Guid chargeLineId)
        {
            Logger.Debug(x => x.Message("About to  delete Accruals associated with ChargeLine ID: [{0}], deleting database rows.", chargeLineId));
            var sql = Sql.Builder.Append("UPDATE [JobCosting].[Accrual] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [ChargeLineID] =@1", DateTime.Now, chargeLineId);
            database.Execute(sql);
        }
    }
}
