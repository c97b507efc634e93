namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Exceptions;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.AccrualImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLineImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.LookupDataCacheImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SupplierInvoiceImplementation;
    using Omu.ValueInjecter;
    using global::PetaPoco;
    using Cfg = CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ValueInjecterConfiguration.Configuration;

    public partial class DataProvider : IJobCostingDataProvider
    {
        #region Public Methods and Operators

        #region Sales

        public IList<string> GetSalesInvoiceNumbersAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            Logger.Debug(x => x.Message("About to query database to fetch SalesInvoice Numbers associated to JobCostingHeaderID:[{0}]",
                                        jobCostingHeaderId));

            try
            {
                var sql = Sql.Builder.Select("DISTINCT [InvoiceNumber]")
                             .From("[JobCosting].[SaleParentView]")
                             .Where("[JobCostingHeaderID] = @0 AND [InvoiceNumber] IS NOT NULL", jobCostingHeaderId);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    return database.Fetch<string>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected exception during GetSalesInvoiceNumbersAssociatedToJobCostingHeader for JobCostingHeaderID: [{0}]",
                        jobCostingHeaderId)
                     .Exception(ex));
                throw;
            }
        }

        #endregion

        #region Charge Line

        /// <summary>
        /// Deletes a charge line with its accruals and sales from the database. Based on the unique Guid provided for the charge line.
        /// </summary>
        /// <param name="chargeLineId">The charge line id.</param>
        public void DeleteChargeLine(Guid chargeLineId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    DeleteAccruals(database, chargeLineId);
                    DeleteSales(database, chargeLineId);
                    DeleteChargeLines(database, chargeLineId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when updating Charge Line: [{0}]", chargeLineId).Exception(
                        ex));
                throw;
            }
        }

        #endregion

        #region Accrual

        /// <summary>
        /// Updates an accrual.
        /// </summary>
        public void UpdateAccrual(IAccrualData accrual)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var accrualPoco = database.SingleOrDefault<AccrualPoco>("WHERE AccrualID = @0", accrual.AccrualId);

                    if (accrualPoco == null)
                    {
                        throw new InvalidOperationException(string.Format("No Accrual was found to update with AccrualID: [{0}])",
                                                                          accrual.AccrualId));
                    }

                    accrualPoco.InjectFrom(accrual);
                    Logger.Debug(
                        x =>
                        x.Message("Accrual was found with AccrualID: [{0}], Updating database row.", accrual.AccrualId));
                    database.Update(accrualPoco);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when updating Accrual: [{0}]", accrual.AccrualId).Exception(
                        ex));
                throw;
            }
        }

        /// <summary>
        /// Get charge lines with their accruals whose ApportionmentMode is set, with actual costs and sale.
        /// </summary>
        public IList<IChargeLineData> GetChargeLinesWithApportionedAccruals(Guid jobCostingId)
        {
            Logger.Debug(
                x => x.Message("About to retrieve chargelines for jobCostingId: [{0}]", jobCostingId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var chargeLineDataList = new List<IChargeLineData>();
                    var sql = Sql.Builder.Select("[ChargeLine].*, [Accr].*, [Ac].*, [Sale].*")
                                 .From("[JobCosting].[ChargeLine] ")
                                 .InnerJoin("[JobCosting].[Accrual] [Accr] ")
                                 .On("[Accr].[ChargeLineID] = [ChargeLine].[ChargeLineID] And Accr.IsDeleted=0")
                                 .LeftJoin("[JobCosting].[ActualCost] [Ac]")
                                 .On("[Accr].[AccrualID] = [Ac].[AccrualID]")
                                 .LeftJoin("[JobCosting].[Sale]")
                                 .On("[Sale].[ChargeLineID] = [ChargeLine].[ChargeLineID] AND Sale.IsDeleted=0")
                                 .Where("[ChargeLine].JobCostingHeaderID = @0 AND [ChargeLine].IsDeleted=0 And Accr.ApportionmentMode>0 ",
                                        jobCostingId);

                    database.Fetch
                        <ChargeLinePoco, AccrualPoco, ActualCostPoco, SalePoco, ChargeLinePoco>(
                            (chargeLine, accrual, actualCost, sale) =>
                                {
                                    var actualChargeLine = chargeLineDataList.SingleOrDefault(
                                        x => x.ChargeLineId == chargeLine.ChargeLineId);

                                    if (actualChargeLine == null)
                                    {
                                        actualChargeLine =
                                            new Cfg().JobCosting<ChargeLinePocoToChargeLineDataValueInjection>().
                                                      Map<ChargeLinePoco, ChargeLineData>(chargeLine);
                                        chargeLineDataList.Add(actualChargeLine);
                                    }

                                    if (!actualChargeLine.Accruals.Any(x => x.AccrualId == accrual.AccrualId))
                                    {
                                        var accrualData =
                                            new Cfg().JobCosting<AccrualPocoToAccrualDataValueInjection>().Map
                                                <AccrualPoco, AccrualData>(accrual);
                                        actualChargeLine.Accruals.Add(accrualData);
                                    }

                                    if (actualCost != null)
                                    {
                                        actualChargeLine.Accruals.First(x => x.AccrualId == accrual.AccrualId).
                                                         ActualCosts=new PetaPoco.Expansions.PetaPocoLazyLoadSingle<ActualCostPoco, ActualCostData>(actualCost, database);
                                    }
                                    if (sale != null)
                                    {
                                        actualChargeLine.Sale =
                                            new Cfg().JobCosting<SalePocoToSaleDataValueInjection>().Map<SalePoco, SaleData>(sale);
                                    }
                                    return chargeLine;
                                }, sql);
                    return chargeLineDataList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected error occured whilst trying to retrieve chargelines for jobCostingHeaderID: [{0}]",
                              jobCostingId)
                     .Exception(ex));
                throw;
            }
        }

        #endregion

        public IList<ISalesInvoiceData> GetSalesInvoicesByInvoiceNumbers(IList<string> invoiceNumbers)
        {
            var salesInvoiceImpl = new SalesInvoiceImpl(m_DatabaseProvider);
            return salesInvoiceImpl.GetSalesInvoicesByInvoiceNumbers(invoiceNumbers);
        }

        public Guid GetJobCostingHeaderIdentifierAssociatedToAccural(Guid accuralIdentifier)
        {
            Logger.Debug(x => x.Message("About to call database to fetch Accrual with ID: [{0}]", accuralIdentifier));

            try
            {
                var sql = Sql.Builder.Select("[JobCosting].[JobCostingHeader].[JobCostingHeaderID]")
                    .From("[JobCosting].[JobCostingHeader]")
                    .InnerJoin("[JobCosting].[ChargeLine]")
                    .On("[JobCosting].[JobCostingHeader].[JobCostingHeaderID] = [JobCosting].[ChargeLine].[JobCostingHeaderID]")
                    .InnerJoin("[JobCosting].[Accrual]")
                    .On("[JobCosting].[ChargeLine].[ChargeLineID] = [JobCosting].[Accrual].[ChargeLineID]")
                    .Where("[JobCosting].[Accrual].[AccrualID] = @0 ", accuralIdentifier);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    return database.SingleOrDefault<Guid>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected exception during GetJobCostingHeaderIdentifierAssociatedToAccural for Accural dentifier: [{0}]",
                        accuralIdentifier)
                     .Exception(ex));
                throw;
            }
        }

        public Guid GetJobCostingHeaderIdentifierAssociatedToSale(Guid saleId)
        {
            Logger.Debug(x => x.Message("About to call database to fetch Sale with ID: [{0}]", saleId));

            try
            {
                var sql = Sql.Builder.Select("[JobCosting].[JobCostingHeader].[JobCostingHeaderID]")
                    .From("[JobCosting].[JobCostingHeader]")
                    .InnerJoin("[JobCosting].[ChargeLine]")
                    .On("[JobCosting].[JobCostingHeader].[JobCostingHeaderID] = [JobCosting].[ChargeLine].[JobCostingHeaderID]")
                    .InnerJoin("[JobCosting].[Sale]")
                    .On("[JobCosting].[ChargeLine].[ChargeLineID] = [JobCosting].[Sale].[ChargeLineID]")
                    .Where("[JobCosting].[Sale].[SaleID] = @0 ", saleId);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    return database.SingleOrDefault<Guid>(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected exception during GetJobCostingHeaderIdentifierAssociatedToSale for Sale dentifier: [{0}]",
                        saleId)
                     .Exception(ex));
                throw;
            }
        }
        #endregion
    }
}
