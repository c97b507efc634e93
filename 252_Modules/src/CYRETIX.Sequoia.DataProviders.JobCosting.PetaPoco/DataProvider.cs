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

        public IJobCostingHeaderData CreateJobCostingHeader(IJobCostingHeaderData dataToSave)
        {
            try
            {
                using (IDatabase database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Logger.Debug(x => x.Message("About to add a JobCostingHeader "));

                        if (dataToSave.JobCostingHeaderId == Guid.Empty)
                        {
                            dataToSave.JobCostingHeaderId = GuidComb.NewComb();
                        }

                        var pocoEntity = new JobCostingHeaderPoco();
                        pocoEntity.InjectFrom(dataToSave);

                        Logger.Debug(x => x.Message("Creating new Job Costing Header with ID [{0}]:", pocoEntity.JobCostingHeaderId));

                        database.Insert(pocoEntity);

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

        private void InsertChargeLines(IDatabase database, IJobCostingHeaderData jobCostingHeaderData)
        {
            foreach (IChargeLineData chargeLineData in jobCostingHeaderData.ChargeLines)
            {
                var chargeLinePoco = new ChargeLinePoco();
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

                chargeLinePoco.JobCostingHeaderId = jobCostingHeaderData.JobCostingHeaderId;

                Logger.Debug(x => x.Message(string.Format("Inserting ChargeLine with ID: [{0}]", chargeLineId)));

                database.Insert(chargeLinePoco);

                if (chargeLineData.AccrualData != null)
                {
                    Logger.Debug(x => x.Message(string.Format("Inserting Accrual data associated to ChargeLine with ID: [{0}]", chargeLineId)));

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

            saleData.SaleId = GuidComb.NewComb();

            salePoco.InjectFrom(saleData);

            database.Insert(salePoco);
        }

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
                                if (results == null)
                                {
                                    results = new JobCostingExchangeRateData
                                                  {
                                                      ExchangeRateBuyingSellingRates =
                                                          new List<IExchangeRateBuyingSellingRateData>()
                                                  };

                                    results.InjectFrom(exchangeRate);                                    
                                }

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

        public IList<IChargeLineData> GetChargeLines(Guid jobCostingHeaderId)
        {
            Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve ChargeLines for JobCostingHeader with ID: [{0}]", jobCostingHeaderId)));

            var jobCostingHeaderImpl = new CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation.GetChargeLinesImpl(this.m_DatabaseProvider);

            return jobCostingHeaderImpl.GetChargeLines(jobCostingHeaderId);            
        }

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
