/*
 * Loads charge lines for the job costing data provider and maps each database row into the
 * IChargeLineData, IAccrualData, IActualCostData and ISaleData models. GetChargeLines reads every
 * live charge line of a job costing header in one joined query. GetChargeLineAssociatedToAccrual
 * works from a single accrual instead: the private helper finds the accrual and its charge line,
 * then separate queries attach the actual cost and sale. Each public call opens and disposes its
 * own database from the injected provider. Any failure is logged with the relevant ID and
 * rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation
{
    internal class GetChargeLinesImpl
    {
        /// <summary>
        /// The provider is kept rather than a database, so each call gets a fresh connection scoped
        /// to its own using block.
        /// </summary>
        public GetChargeLinesImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        
        public IList<IChargeLineData> GetChargeLines(Guid jobCostingHeaderId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {

                    var chargeLineDataList = new List<IChargeLineData>();
                    // The IsDeleted filters for Accrual and Sale sit in the ON clauses, not the
                    // WHERE clause, so a charge line whose accrual or sale is deleted or missing
                    // is still returned with null columns. ActualCost joins through the accrual
                    // alias, so it can only match when a live accrual matched.
                    var sql = global::PetaPoco.Sql.Builder.Select("[ChargeLine].*, [Accr].*, [Ac].*, [Sale].*").From("[JobCosting].[ChargeLine] ")
                                .LeftJoin("[JobCosting].[Accrual] [Accr] ").On("[Accr].[ChargeLineID] = [ChargeLine].[ChargeLineID] And Accr.IsDeleted=0")
                                .LeftJoin("[JobCosting].[ActualCost] [Ac]").On("[Accr].[AccrualID] = [Ac].[AccrualID]")
                                .LeftJoin("[JobCosting].[Sale]").On("[Sale].[ChargeLineID] = [ChargeLine].[ChargeLineID] AND Sale.IsDeleted=0")
                                .Where("[ChargeLine].JobCostingHeaderID = @0 AND [ChargeLine].IsDeleted=0 ", jobCostingHeaderId);
  
                    // The list is filled as a side effect of the callback, and the value Fetch
                    // returns is ignored. The callback runs once per joined row, so a charge line
                    // matching two live accrual rows or two sale rows is added twice.
                    database.Fetch<ChargeLinePoco, AccrualPoco, ActualCostPoco, SalePoco, ChargeLinePoco>((chargeLine, accrual, actual, sale) =>
                                {
                                    IChargeLineData chargeLineData = new ChargeLineData();
                                    chargeLineData.InjectFrom(chargeLine);
                                    // The header ID comes from the method argument rather than the
                                    // row, which guarantees it equals the value the query filtered
                                    // on.
                                    chargeLineData.JobCostingHeaderId = jobCostingHeaderId;

                                    // An unmatched left join may come back either as a null object
                                    // or as one with an empty ID, so both cases are treated as no
                                    // accrual.
                                    if (accrual != null && accrual.AccrualId != Guid.Empty)
                                    {
                                        IAccrualData accrualData = new AccrualData();
                                        accrualData.InjectFrom(accrual);
                                        accrualData.ChargeLineId = chargeLine.ChargeLineId;
                                        chargeLineData.AccrualData = accrualData;
                                        
                                        // The actual cost is only looked at inside the accrual
                                        // branch because it can only be present when the accrual
                                        // matched.
                                        if (actual != null && actual.ActualCostId != Guid.Empty)
                                        {
                                            IActualCostData actualCostData = new ActualCostData();
                                            actualCostData.InjectFrom(actual);

                                            accrualData.ActualCostData = actualCostData;
                                        }
                                    }


                                    // The sale is checked on its own and may be attached whether
                                    // or not an accrual exists.
                                    if (sale != null && sale.SaleId != Guid.Empty)
                                    {
                                        ISaleData saleData = new SaleData();
                                        saleData.InjectFrom(sale);
                                        saleData.ChargeLineId = chargeLine.ChargeLineId;
                                        chargeLineData.SaleData = saleData;
                                    }
                                    chargeLineDataList.Add(chargeLineData);

                                    return chargeLine;
                                }, sql);

                    return chargeLineDataList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected error occured whilst trying to retrieve chargeslines for JobCostingHeader with ID: [{0}]", jobCostingHeaderId)
                        .Exception(ex));
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }
        }

        /// <summary>
        /// Returns null when the accrual or its charge line is missing or marked deleted; otherwise
        /// the result always carries AccrualData, with actual cost and sale attached only when
        /// found.
        /// </summary>
        internal IChargeLineData GetChargeLineAssociatedToAccrual(Guid accrualId)
        {
            Logger.Debug(x => x.Message(string.Format("Retrieving the ChargeLine associated to Accrual with ID [{0}]", accrualId)));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var chargeLine = GetChargeLineFromAccrual(database, accrualId);
                    if (chargeLine == null)
                    {
                        return null;
                    }

                    // Unlike the sale lookup below, this query does not filter on IsDeleted.
                    // SingleOrDefault fails if more than one row matches, and that failure reaches
                    // the catch block.
                    var actualCostPoco = database.SingleOrDefault<ActualCostPoco>("WHERE [AccrualID] = @0", accrualId);

                    if (actualCostPoco != null)
                    {
                        Logger.Debug(
                            x =>
                                x.Message(
                                    string.Format("Mapping ActualCost with ID [{0}] to Accrual with ID [{1}]", actualCostPoco.ActualCostId, accrualId)));
                        IActualCostData actualCostData = new ActualCostData();
                        actualCostData.InjectFrom(actualCostPoco);
                        // AccrualData cannot be null here, because the helper sets it on every
                        // non-null result it returns.
                        chargeLine.AccrualData.ActualCostData = actualCostData;
                    }


                    // The sale is found by the charge line's ID, not the accrual's, and must not
                    // be marked deleted.
                    var salePoco = database.SingleOrDefault<SalePoco>("WHERE [ChargeLineID] = @0 AND [IsDeleted] = 0", chargeLine.ChargeLineId);
                    if (salePoco != null)
                    {
                        Logger.Debug(
                            x =>
                                x.Message(
                                    string.Format("Mapping Sale with ID [{0}] to ChargeLine with ID [{1}]", salePoco.SaleId, chargeLine.ChargeLineId)));
                        ISaleData saleData = new SaleData();
                        saleData.InjectFrom(salePoco);
                        chargeLine.SaleData = saleData;
                    }

                    return chargeLine;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(string.Format("An unexpected error occured whilst trying to retrieve ChargeLine linked to Accrual with ID: [{0}]", accrualId))
                        .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs two lookups in sequence, accrual first and then the charge line named by its
        /// ChargeLineId, and returns null with a debug message if either is absent or deleted.
        /// </summary>
        private IChargeLineData GetChargeLineFromAccrual(IDatabase database, Guid accrualId)
        {
            var accrualPoco = database.SingleOrDefault<AccrualPoco>("WHERE [AccrualID] = @0 AND [IsDeleted] = 0", accrualId);

            if (accrualPoco == null)
            {
                Logger.Debug(x => x.Message(string.Format("No Accrual retrieved with ID [{0}]; it may have been deleted", accrualId)));
                return null;
            }

            var chargeLinePoco = database.SingleOrDefault<ChargeLinePoco>("WHERE [ChargeLineID] = @0 AND [IsDeleted] = 0", accrualPoco.ChargeLineId);

            if (chargeLinePoco == null)
            {
                Logger.Debug(x => x.Message(string.Format("No ChargeLine retrieved with ID [{0}]; it may have been deleted", accrualPoco.ChargeLineId)));
                return null;
                
            }
        
            IChargeLineData chargeLineData = new ChargeLineData();
            chargeLineData.InjectFrom(chargeLinePoco);


            IAccrualData accrualData = new AccrualData();
            accrualData.InjectFrom(accrualPoco);

           
            chargeLineData.AccrualData = accrualData;

            return chargeLineData;
        }

        /// <summary>
        /// One logger is shared by all instances, created for the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;
    }
}
