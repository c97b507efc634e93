/*
 * Writes exchange rate headers and their buying and selling rate children, each call opening its
 * own database from the injected provider. AddExchangeRate inserts the header and then its child
 * rates, writing the resulting ids back onto the passed object. UpdateExchangeRate loads the
 * header by id, overwrites it from the passed data and then replaces every child row by deleting
 * and reinserting them. Both public methods log any exception and rethrow it unchanged.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ExchangeRateImplementation
{
    internal class ExchangeRateImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        public ExchangeRateImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }


        public IJobCostingExchangeRateData AddExchangeRate(IJobCostingExchangeRateData exchangeRate)
        {
            try
            {
                using(var database = m_DatabaseProvider.GetDatabase())
                {
                    // The id is filled in before the copy into the poco, so the inserted row and
                    // the child rates below share one id; an id the caller already set is kept.
                    if(exchangeRate.ExchangeRateId == Guid.Empty)
                    {
                        exchangeRate.ExchangeRateId = GuidComb.NewComb();
                    }
                    var domainObject = new ExchangeRatePoco();
                    domainObject.InjectFrom(exchangeRate);
                    database.Insert(domainObject);

                    // need to insert the BuyingSellingRates
                    exchangeRate.ExchangeRateBuyingSellingRates = AddExchangeRateBuyingSellingRates(database, exchangeRate.ExchangeRateBuyingSellingRates, exchangeRate.ExchangeRateId);

                    return exchangeRate;
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert exchangerate into the database with RateCode: [{0}]", exchangeRate.RateCode).Exception(ex));
                throw;
            }
        }


        /// <summary>
        /// Inserts each rate under the given parent id and returns new
        /// ExchangeRateBuyingSellingRateData copies of them. The input items are changed in place
        /// too: an empty id gets a new Guid and ExchangeRateId is overwritten with the parent's, so
        /// the copies match the inserted rows.
        /// </summary>
        private List<IExchangeRateBuyingSellingRateData> AddExchangeRateBuyingSellingRates(IDatabase database, IList<IExchangeRateBuyingSellingRateData> exchangeRateBuyingSellingRates, Guid exchangeRateId)
        {
            var insertedRates = new List<IExchangeRateBuyingSellingRateData>();

            if(exchangeRateBuyingSellingRates == null)
            {
                return insertedRates;
            }

            foreach(var exchangeRateBuyingSellingRate in exchangeRateBuyingSellingRates)
            {
                if(exchangeRateBuyingSellingRate.ExchangeRateBuyingSellingRateId == Guid.Empty)
                {
                    exchangeRateBuyingSellingRate.ExchangeRateBuyingSellingRateId = Guid.NewGuid();
                }
                exchangeRateBuyingSellingRate.ExchangeRateId = exchangeRateId;
                var domainObject = new ExchangeRateBuyingSellingRatePoco();
                domainObject.InjectFrom(exchangeRateBuyingSellingRate);
                database.Insert(domainObject);

                var exchangeRateData = new ExchangeRateBuyingSellingRateData();
                exchangeRateData.InjectFrom(exchangeRateBuyingSellingRate);

                insertedRates.Add(exchangeRateData);
            }

            return insertedRates;
        }


        internal void UpdateExchangeRate(IJobCostingExchangeRateData exchangeRateData)
        {
            Logger.Debug(x => x.Message("Updating exchangeRateData with ID [{0}]", exchangeRateData.ExchangeRateId));
            try
            {
                using(var database = m_DatabaseProvider.GetDatabase())
                {
                    using(database.Enlist())
                    {
                        // The header must already exist; a missing row throws
                        // InvalidOperationException, which the catch below logs and rethrows.
                        var domainObject = database.SingleOrDefault<ExchangeRatePoco>("WHERE ExchangeRateID = @0", exchangeRateData.ExchangeRateId);
                        if(domainObject == null)
                        {
                            throw new InvalidOperationException(string.Format("No Exchange Rate was found to update with ExchangeRateID: [{0}])", exchangeRateData.ExchangeRateId));
                        }
                        // Injection onto the loaded poco overwrites the matching properties, while
                        // columns the data object has no property for keep their stored values.
                        domainObject.InjectFrom(exchangeRateData);
                        database.Update(domainObject);

                        // Runs on the same database and inside the same Enlist scope as the header
                        // update, and only after that update succeeds.
                        UpdateBuyingSellingRates(database, exchangeRateData);

                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when UpdateExchangeRate: [{0}]", exchangeRateData.ExchangeRateId)).Exception(ex));
                throw;
            }
        }


        /// <summary>
        /// Replaces rather than merges the child rates: every row for the exchange rate is deleted
        /// and the supplied list is inserted afresh. ExchangeRateBuyingSellingRates must not be
        /// null, as the foreach would throw after the delete has run.
        /// </summary>
        private void UpdateBuyingSellingRates(IDatabase database, IJobCostingExchangeRateData exchangeRateData)
        {
            // Delete existing records
            Logger.Debug(x => x.Message("Deleting ExchangeRateBuyingSellingRate with ID [{0}]", exchangeRateData.ExchangeRateId));
            database.Delete<ExchangeRateBuyingSellingRatePoco>("WHERE ExchangeRateID = @0", exchangeRateData.ExchangeRateId);

            // Insert the records back in.
            foreach(var exchangeRateBuyingSellingRateData in exchangeRateData.ExchangeRateBuyingSellingRates)
            {
                // The key is worked out first and applied after InjectFrom, since the injection
                // would otherwise copy an empty id onto the poco. Only the poco gets a new key: an
                // item holding Guid.Empty still holds it afterwards, while an item with an id is
                // reinserted under that same id.
                var primaryKey = exchangeRateBuyingSellingRateData.ExchangeRateBuyingSellingRateId.Equals(Guid.Empty) ? GuidComb.NewComb() : exchangeRateBuyingSellingRateData.ExchangeRateBuyingSellingRateId;
                exchangeRateBuyingSellingRateData.ExchangeRateId = exchangeRateData.ExchangeRateId;
                var exchangeRateBuyingSellingRatePoco = new ExchangeRateBuyingSellingRatePoco();
                exchangeRateBuyingSellingRatePoco.InjectFrom(exchangeRateBuyingSellingRateData);
                exchangeRateBuyingSellingRatePoco.ExchangeRateBuyingSellingRateId = primaryKey;
                Logger.Debug(x => x.Message("Creating new ExchangeRateBuyingSellingRate with ID [{0}]", primaryKey));
                database.Insert(exchangeRateBuyingSellingRatePoco);
            }
        }
    }
}
