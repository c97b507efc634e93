/*
 * Reads and writes job costing data with PetaPoco: headers with their charge lines, accruals,
 * sales and actual costs, exchange rates, CDS declaration links and profit and loss rows. Some
 * calls are handed to implementation classes built on the same m_DatabaseProvider. The others
 * build SQL here, read multi-table joins row by row into data objects through callbacks, and copy
 * fields by name with InjectFrom. Writes that assign ids put them back on the caller's objects, so
 * callers see the stored keys. Most operations log failures and rethrow the original exception.
 */
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLineImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
using Omu.ValueInjecter;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#region using

using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using global::PetaPoco;
    using Omu.ValueInjecter;
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;

    public partial class DataProvider : IJobCostingDataProvider
    {
        public IJobCostingHeaderData GetJobCostingHeader(System.Guid jobCostingHeaderId)
        {
            var jobCostingHeaderImplementation = new CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation.JobCostingHeaderImpl(this.m_DatabaseProvider);
            return jobCostingHeaderImplementation.GetJobCostingHeader(jobCostingHeaderId);
        }

        /// <summary>
        /// Inserts the header first and then each of its charge lines, with their accrual and sale,
        /// through one database inside the scope returned by Enlist. The same dataToSave is
        /// returned with every generated id filled in.
        /// </summary>
        public IJobCostingHeaderData CreateJobCostingHeader(IJobCostingHeaderData dataToSave)
        {
            try
            {
                using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Logger.Debug(x => x.Message("About to add a JobCostingHeader "));

                        // A header without an id gets a new one from GuidComb.NewComb. It is
                        // written back to dataToSave, so the poco below and the charge lines both
                        // use it.
                        if (dataToSave.JobCostingHeaderId == Guid.Empty)
                        {
                            dataToSave.JobCostingHeaderId = GuidComb.NewComb();
                        }

                        var pocoEntity = new JobCostingHeaderPoco();
                        pocoEntity.InjectFrom(dataToSave);

                        Logger.Debug(x => x.Message("Creating new Job Costing Header with ID [{0}]:", pocoEntity.JobCostingHeaderId));

                        database.Insert(pocoEntity);

                        // Charge lines are inserted after the header because each line is stamped
                        // with the header's id.
                        this.InsertChargeLines(database, dataToSave);

                        return dataToSave;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Creating JobCostingHeader").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// For each charge line this keeps its id or assigns a new one, then inserts the line and
        /// after it any accrual and sale, each linked by that id. Example: a line with an empty id,
        /// an accrual and no sale gives one new id, which is written back to the line and the
        /// accrual. Two rows are inserted.
        /// </summary>
        private void InsertChargeLines(IDatabase database, IJobCostingHeaderData jobCostingHeaderData)
        {
            foreach (IChargeLineData chargeLineData in jobCostingHeaderData.ChargeLines)
            {
                var chargeLinePoco = new ChargeLinePoco();
                // A new id is generated for every line, but it is used only when the line has
                // none. Otherwise the line's own id replaces it below.
                var chargeLineId = GuidComb.NewComb();

                if (chargeLineData.ChargeLineId == Guid.Empty)
                {
                    chargeLineData.ChargeLineId = chargeLineId;
                }
                else
                {
                    chargeLineId = chargeLineData.ChargeLineId;
                }

                chargeLinePoco.InjectFrom(chargeLineData);

                // Set after InjectFrom, so the header's id always wins over whatever the line
                // carried.
                chargeLinePoco.JobCostingHeaderId = jobCostingHeaderData.JobCostingHeaderId;

                Logger.Debug(x => x.Message(string.Format("Inserting ChargeLine with ID: [{0}]", chargeLineId)));

                database.Insert(chargeLinePoco);

                if (chargeLineData.AccrualData != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Inserting Accrual data associated to ChargeLine with ID: [{0}]", chargeLineId)));

                    // The accrual is linked to the line before insertion, after the line's row is
                    // already written.
                    chargeLineData.AccrualData.ChargeLineId = chargeLineId;
                    this.InsertAccrual(database, chargeLineData.AccrualData);
                }

                if (chargeLineData.SaleData != null)
                {                    
                    Logger.Debug(x => x.Message(string.Format("Inserting Sale data associated to ChargeLine with ID: [{0}]", chargeLineId)));

                    chargeLineData.SaleData.ChargeLineId = chargeLineId;
                    this.InsertSale(database, chargeLineData.SaleData);
                }
            }
        }

        /// <summary>
        /// The accrual always gets a new id here, replacing any id it already had, and the caller's
        /// object keeps it.
        /// </summary>
        private void InsertAccrual(IDatabase database, IAccrualData accrualData)
        {
            var accrualPoco = new AccrualPoco();

            accrualData.AccrualId = GuidComb.NewComb();

            accrualPoco.InjectFrom(accrualData);

            database.Insert(accrualPoco);
        }

        private void InsertSale(IDatabase database, ISaleData saleData)
        {
            var salePoco = new SalePoco();

            // As with accruals, any existing sale id is replaced by a new one.
            saleData.SaleId = GuidComb.NewComb();

            salePoco.InjectFrom(saleData);

            database.Insert(salePoco);
        }

        /// <summary>
        /// The header is passed to JobCostingHeaderImpl.UpdateJobCostingHeader first. Then the row
        /// is loaded again here, overwritten from dataToSave and updated inside the enlisted scope.
        /// Charge lines are not touched.
        /// </summary>
        public IJobCostingHeaderData UpdateJobCostingHeader(IJobCostingHeaderData dataToSave)
        {
            try
            {
                using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var repo = new CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation.JobCostingHeaderImpl(this.m_DatabaseProvider);
                        repo.UpdateJobCostingHeader(dataToSave);
                        
                        Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a JobCostingHeader with ID: [{0}]", dataToSave.JobCostingHeaderId)));

                        var query = global::PetaPoco.Sql.Builder.Where("JobCostingHeaderID = @0", dataToSave.JobCostingHeaderId);

                        var pocoEntity = database.SingleOrDefault<JobCostingHeaderPoco>(query);

                        // A header id with no row throws InvalidOperationException. The catch
                        // below logs it and rethrows it.
                        if (pocoEntity == null)
                        {
                            throw new InvalidOperationException(string.Format("No JobCostingHeader was found to update with JobCostingHeaderID: [{0}])", dataToSave.JobCostingHeaderId));
                        }

                        pocoEntity.InjectFrom(dataToSave);

                        database.Update(pocoEntity);

                        return dataToSave;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when updating JobCostingHeader: [{0}]", dataToSave.JobCostingHeaderId)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the default exchange rate of a currency with all its buying and selling rates,
        /// or null when no row matches. Each joined row holds the exchange rate plus at most one
        /// buying/selling rate.
        /// </summary>
        public IJobCostingExchangeRateData GetDefaultExchangeRateForCurrency(Guid currencyId)
        {
            using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a Default Exchange Rate with ID: [{0}]", currencyId)));

                    var sql = global::PetaPoco.Sql.Builder.Select("[EXCH].*, [BSR].*")
                                                   .From("[JobCosting].[ExchangeRate] [EXCH]")
                                                   .LeftJoin("[JobCosting].[ExchangeRateBuyingSellingRate] [BSR]")
                                                   .On("[BSR].ExchangeRateId = [EXCH].ExchangeRateID")
                                                   .Where("[EXCH].[CurrencyID] = @0 AND [EXCH].[IsDefault] = @1 ", currencyId, true);

                    IJobCostingExchangeRateData results = null;

                    database.Fetch<ExchangeRatePoco, ExchangeRateBuyingSellingRatePoco, ExchangeRatePoco>(
                        (exchangeRate, buyingSellingRate) =>
                            {
                                // The result is built once, from the first row's exchange rate.
                                // Rates from every later row go into that one result's list.
                                if (results == null)
                                {
                                    results = new JobCostingExchangeRateData
                                                  {
                                                      ExchangeRateBuyingSellingRates =
                                                          new List<IExchangeRateBuyingSellingRateData>()
                                                  };

                                    results.InjectFrom(exchangeRate);                                    
                                }

                                // A row whose rate part is null adds nothing, so a rate with no
                                // buying/selling rows still gives a result with an empty list.
                                if (buyingSellingRate != null)
                                {
                                    IExchangeRateBuyingSellingRateData buyingSellingRateData = new ExchangeRateBuyingSellingRateData();
                                    buyingSellingRateData.InjectFrom(buyingSellingRate);
                                    results.ExchangeRateBuyingSellingRates.Add(buyingSellingRateData);
                                }

                                return exchangeRate;
                            }, sql);

                    Logger.Debug(x => x.Message(string.Format("Retrieved a Default Exchange Rate with ID: [{0}]", currencyId)));

                    return results;
                }
            }
        }

        /// <summary>
        /// Passed to GetChargeLinesImpl. Only the debug message is written here.
        /// </summary>
        public IList<IChargeLineData> GetChargeLines(Guid jobCostingHeaderId)
        {
            Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve ChargeLines for JobCostingHeader with ID: [{0}]", jobCostingHeaderId)));

            var jobCostingHeaderImpl = new CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation.GetChargeLinesImpl(this.m_DatabaseProvider);

            return jobCostingHeaderImpl.GetChargeLines(jobCostingHeaderId);            
        }

        /// <summary>
        /// Returns the header's non-deleted charge lines whose joined sale has one fixed
        /// SaleStatusID. Because the WHERE tests a Sale column, rows without a sale drop out, so
        /// every line returned has a sale. One entry is added per joined row: a line with two live
        /// accruals appears twice, once with each.
        /// </summary>
        public IList<IChargeLineData> GetChargeLinesAvailableToBeInvoiced(Guid jobCostingHeaderId)
        {
            var query = global::PetaPoco.Sql.Builder.Select("[CL].*, [Accr].*, [Sale].*")
                .From("[JobCosting].[ChargeLine] [CL]")
                .LeftJoin("[JobCosting].[Accrual] [Accr]")
                .On("[Accr].[ChargeLineID] = [CL].[ChargeLineID] AND [Accr].[IsDeleted] = 0")
                .LeftJoin("[JobCosting].[Sale]")
                .On("[Sale].[ChargeLineID] = [CL].[ChargeLineID] AND [Sale].[IsDeleted] = 0")
                .Where("[CL].JobCostingHeaderID = @0 AND [Sale].[SaleStatusID] = @1 AND [CL].[IsDeleted] = 0", jobCostingHeaderId,  new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"));

            IList<IChargeLineData> chargeLines = new List<IChargeLineData>();           

            using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
            {               
                database.Fetch<ChargeLinePoco, AccrualPoco, SalePoco, ChargeLinePoco>((chargeLine, accrual, sale) =>
                    {
                        IChargeLineData chargeLineData = new ChargeLineData();

                        chargeLineData.InjectFrom(chargeLine);
                        chargeLineData.JobCostingHeaderId = jobCostingHeaderId;

                        // A null part, or one whose key is Guid.Empty, means the left join found
                        // nothing for it.
                        if (accrual != null && accrual.AccrualId != Guid.Empty)
                        {
                            IAccrualData accrualData = new AccrualData();
                            accrualData.InjectFrom(accrual);
                            accrualData.ChargeLineId = chargeLine.ChargeLineId;
                            chargeLineData.AccrualData = accrualData;
                        }

                        if (sale != null && sale.SaleId != Guid.Empty)
                        {
                            ISaleData saleData = new SaleData();
                            saleData.InjectFrom(sale);
                            saleData.ChargeLineId = chargeLine.ChargeLineId;
                            chargeLineData.SaleData = saleData;
                        }

                        chargeLines.Add(chargeLineData);

                        return chargeLine;
                    }, query);                
            }

            return chargeLines;
        }

        public ISalesInvoiceData CreateSalesInvoice(ISalesInvoiceData salesInvoice)
        {
            var repo = new CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation.SalesInvoiceImpl(this.m_DatabaseProvider);
            return repo.CreateNewSalesInvoice(salesInvoice);
        }
    }
}

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
        #region Upsert Actual Costs

        /// <summary>
        /// Inserts or updates each actual cost in one enlisted scope. An empty list returns at once
        /// without opening a database. Example: an item with an empty id gets a new id and is
        /// inserted; an item whose id is not in the table is inserted with that id; an item whose
        /// id is found has its row overwritten.
        /// </summary>
        public void UpsertActualCosts(IList<IActualCostData> dataToSave)
        {
            if (!dataToSave.Any())
            {
                Logger.Debug(x => x.Message("No data to update"));
                return;
            }

            try
            {
                // The purchase invoice id of the first item is logged for the whole batch.
                Logger.Debug(x => x.Message("About to update/ insert ActualCosts for Purchase Invoice {0}", dataToSave[0].PurchaseInvoiceId));
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var dataLow in dataToSave)
                    {
                        ActualCostPoco poco = null;

                        // New ids are written back to the caller's items. Only items that already
                        // had an id are looked up.
                        if (dataLow.ActualCostId == Guid.Empty)
                            dataLow.ActualCostId = GuidComb.NewComb();
                        else
                            poco = database.FirstOrDefault<ActualCostPoco>("WHERE ActualCostId = @0", dataLow.ActualCostId);

                        if (poco == null)
                        {
                            poco = new ActualCostPoco();
                            poco.InjectFrom(dataLow);
                            database.Insert(poco);
                        }
                        else
                        {
                            Logger.Debug(x => x.Message("About to update ActualCost {0}", poco.ActualCostId));
                            poco.InjectFrom(dataLow);
                            database.Update(poco);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Updating ActualCost").Exception(ex));
                throw;
            }
        }

        #endregion

        #region CDS Declaration Linking

        /// <summary>
        /// Reads the ids of the charge lines linked to one CDS declaration straight from the link
        /// table.
        /// </summary>
        public IList<Guid> GetChargeLinesLinkedToCdsDeclaration(Guid cdsDeclarationId)
        {
            Logger.Debug(x => x.Message("About to chargeline ids linked to Declaration {0}", cdsDeclarationId));
    
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.Fetch<Guid>("Select ChargeLineID from JobCosting.CdsDeclarationChargeLine Where CdsDeclarationID = @0", cdsDeclarationId);
            }
        }

        public void LinkCdsDeclarationToChargeLines(Guid cdsDeclarationId, IList<Guid> chargeLineIds)
        {
            new ChargeLineLinkingImpl(m_DatabaseProvider).LinkCdsDeclarationToChargeLines(cdsDeclarationId, chargeLineIds);
        }

        /// <summary>
        /// Deletes the link rows outright, whereas DeleteChargeLine only sets IsDeleted on its
        /// rows.
        /// </summary>
        public void DeleteCdsDeclarationChargeLineLink(Guid chargeLineId)
        {
            Logger.Debug(x => x.Message("About to delete declaration links for chargeline id {0}", chargeLineId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    database.Execute("Delete from JobCosting.CdsDeclarationChargeLine Where ChargeLineID = @0", chargeLineId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when Deleting Declaration ChargeLine Links with ChargeLineID: [{0}]", chargeLineId).Exception(ex));
                throw;
            }
        }

        #endregion


        public void SaveChargeLines(IList<IChargeLineData> chargeLines)
        {
            Logger.Debug(x => x.Message("Received request to save chargelines"));
            new SaveChargeLinesImpl(m_DatabaseProvider).SaveChargeLines(chargeLines);
        }

        public IChargeLineData GetChargeLineForAccrual(Guid accrualId)
        {
            return new GetChargeLinesImpl(m_DatabaseProvider).GetChargeLineAssociatedToAccrual(accrualId);
        }

        public IList<IPurchaseInvoiceData> GetPurchaseInvoicesByIdentifiers(IList<Guid> purchaseInvoiceIds)
        {
            return new GetPurchaseInvoicesImpl(m_DatabaseProvider).GetPurchaseInvoicesByIdentifiers(purchaseInvoiceIds);
        }

        public IList<ISalesInvoiceData> GetSalesInvoicesByIds(IList<Guid> salesInvoiceIds)
        {
            return new SalesInvoiceImpl(m_DatabaseProvider).GetSalesInvoicesByIds(salesInvoiceIds);
        }

        public IList<IChargeLineData> GetSubordinateChargeLines(Guid parentChargeLineId)
        {
            return new GetSubordinateChargeLinesImpl(m_DatabaseProvider).GetSubordinateChargeLines(parentChargeLineId);
        }

        /// <summary>
        /// Fetches profit and loss rows from ConsignmentParentView that match a Sequoia query and,
        /// when latestCreatedOn is given, a CreatedOn condition. At most the configured page size
        /// of distinct rows is returned, oldest CreatedOn first. Each row is copied by property
        /// name into a ProfitAndLossSummaryData.
        /// </summary>
        public IList<IProfitAndLossSummaryData> GetProfitAndLossRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn)
        {
            Logger.Debug(x => x.Message("Getting profit and loss records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

            try
            {
                var generatedSql = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                // The parameters are built first because GetSanitisedSqlWhereClause is given their
                // count and the CreatedOn column name to extend the generated clause.
                var sqlParameters = GetSqlParameters(generatedSql.Parameters, latestCreatedOn);

                string whereClause = GetSanitisedSqlWhereClause(generatedSql.WhereClause, latestCreatedOn, sqlParameters.Length, "CreatedOn");

                var properties = ConsignmentParentViewPoco.GetPropertyNames();
                // The column list is built from the poco's property names, so the view's columns
                // must carry the same names.
                var sb = new StringBuilder(string.Format("DISTINCT TOP {0} ", Properties.Settings.Default.DefaultProfitAndLossRecordPageSize));
                foreach (var propertyName in properties)
                {
                    sb.AppendFormat("{0}, ", propertyName);
                }

                // The last ", " is cut off the list. Example: a page size of n with properties A
                // and B gives "DISTINCT TOP n A, B, ", which becomes "DISTINCT TOP n A, B".
                var sql = Sql.Builder
                    .Select(sb.ToString().Substring(0, sb.Length - 2))
                    .From("[JobCosting].[ConsignmentParentView]");

                // An empty clause means the query has no WHERE and returns the first page of the
                // whole view.
                if (!string.IsNullOrEmpty(whereClause))
                {
                    sql.Where(whereClause, sqlParameters);
                }

                sql.OrderBy("[CreatedOn] ASC");
                IList<ConsignmentParentViewPoco> records;
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // The view query gets ten minutes (600 seconds) before the command times out.
                    database.CommandTimeout = 600;
                    records = database.Fetch<ConsignmentParentViewPoco>(sql);
                }
                
                var rnList = new List<IProfitAndLossSummaryData>();
                foreach (var record in records)
                {
                    IProfitAndLossSummaryData rn = new ProfitAndLossSummaryData();
                    rn.InjectFrom(record);
                    rnList.Add(rn);
                }

                return rnList;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting profit and loss records").Exception(ex));
                throw;
            }

        }

        public IList<Guid> GetChargeLineIdsFromAccrualIds(IList<Guid> accrualIds)
        {
            var sql = Sql.Builder
                .Select("[ChargeLineID]")
                .From("[JobCosting].[Accrual]")
                .Where("[AccrualID] in (@0)", accrualIds);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                return database.Fetch<Guid>(sql);
            }
        }
    }
}

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLineImplementation;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
    using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
    using Omu.ValueInjecter;
    using global::PetaPoco;

    public partial class DataProvider : IJobCostingDataProvider
    {
        #region Public Methods and Operators

        #region Sales

        /// <summary>
        /// Returns each distinct non-null invoice number found in SaleParentView for the header.
        /// </summary>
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
                                    // one charge line per apportioned accrual, as IChargeLineData holds one AccrualData and one SaleData
                                    IChargeLineData actualChargeLine = new ChargeLineData();
                                    actualChargeLine.InjectFrom(chargeLine);
                                    chargeLineDataList.Add(actualChargeLine);

                                    IAccrualData accrualData = new AccrualData();
                                    accrualData.InjectFrom(accrual);
                                    actualChargeLine.AccrualData = accrualData;

                                    if (actualCost != null && actualCost.ActualCostId != Guid.Empty)
                                    {
                                        IActualCostData actualCostData = new ActualCostData();
                                        actualCostData.InjectFrom(actualCost);
                                        accrualData.ActualCostData = actualCostData;
                                    }
                                    if (sale != null && sale.SaleId != Guid.Empty)
                                    {
                                        ISaleData saleData = new SaleData();
                                        saleData.InjectFrom(sale);
                                        actualChargeLine.SaleData = saleData;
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

        /// <summary>
        /// Follows accrual to charge line to header and returns the header id. When no accrual
        /// matches, SingleOrDefault gives Guid.Empty. IsDeleted is not tested on any table.
        /// </summary>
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

        /// <summary>
        /// The same lookup as the one by accrual, but starting from a sale. Guid.Empty means no
        /// sale with this id is linked to a header.
        /// </summary>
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

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {

        #region Declarations

        /// <summary>
        /// One logger shared by every part of DataProvider. In a static field initializer the
        /// current method belongs to DataProvider, so the logger is named after that class.
        /// </summary>
        private static readonly ILoggingService Logger =
           new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region IChargeLineDataProvider

        /// <summary>
        /// Marks every sale of the charge line as deleted and stamps ModifiedOn with the local
        /// time. The rows stay in the table.
        /// </summary>
        private void DeleteSales(global::PetaPoco.IDatabase database, Guid chargeLineId)
        {
            Logger.Debug(x => x.Message(@"About to  delete Sales associated with chargeLineId ID: [{0}], deleting database rows.", chargeLineId));
            var sql = Sql.Builder
                .Append(@"UPDATE [JobCosting].[Sale] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [ChargeLineID] =@1", DateTime.Now, chargeLineId);
            database.Execute(sql);
        }
        #endregion

        #region IChargeLineDataProvider

        private void DeleteChargeLines(global::PetaPoco.IDatabase database, Guid chargeLineId)
        {
            Logger.Debug(x => x.Message(@"About to  delete ChargeLines associated with chargeLineId ID: [{0}], deleting database rows.", chargeLineId));
            // Marks only the charge line row itself as deleted; its subordinate lines are not
            // touched here.
            var sql = Sql.Builder
                .Append(@"UPDATE [JobCosting].[ChargeLine] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [chargeLineId] = @1", DateTime.Now, chargeLineId);
            database.Execute(sql);
        }

        #endregion

        #region Nested type: ProfitAndLossSummaryData

        /// <summary>
        /// Filled in GetProfitAndLossRecords by InjectFrom, which copies only properties whose
        /// names and types match ConsignmentParentViewPoco.
        /// </summary>
        internal class ProfitAndLossSummaryData : IProfitAndLossSummaryData
        {
            public Guid JobCostingHeaderId { get; set; }

            public Guid? ParentId { get; set; }

            public string ParentType { get; set; }

            public string Type { get; set; }

            public string Mode { get; set; }

            public string Reference { get; set; }

            public string ConsolidationReference { get; set; }

            public string CustomerName { get; set; }

            public string CustomerShortCode { get; set; }

            public string Master { get; set; }

            public string House { get; set; }

            public string Split { get; set; }

            public string Origin { get; set; }

            public string Destination { get; set; }

            public decimal? Accruals { get; set; }

            public decimal? ActualCosts { get; set; }

            public decimal? OutstandingSales { get; set; }

            public decimal? InvoicedSales { get; set; }

            public decimal? ProfitLoss { get; set; }

            public string State { get; set; }

            public DateTime CreatedOn { get; set; }
        }

        #endregion
    }
}
