/*
 * Loads the child charge lines of one parent charge line, with each line's accrual, actual cost
 * and sale, through a single joined query. The constructor keeps the database provider. Each call
 * opens its own database connection and builds the SQL. A per-row callback maps the four result
 * objects into charge-line data and adds it to a list. Any failure is logged with the parent id
 * and then rethrown.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ChargeLineImplementation
{
    internal class GetSubordinateChargeLinesImpl
    {
        /// <summary>
        /// Class Level Variable m_DatabaseProvider provides database connections.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Constructor storing the Database Provider.
        /// </summary>
        public GetSubordinateChargeLinesImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// One logger is shared by all instances and named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public IList<IChargeLineData> GetSubordinateChargeLines(Guid parentChargeLineId)
        {
            
            Logger.Debug(x => x.Message("About to retrieve chargelines for parentChargeLineID: [{0}]", parentChargeLineId));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    var chargeLineDataList = new List<IChargeLineData>();
                    // Left joins keep charge lines that have no accrual or sale. The accrual and
                    // sale delete filters sit in the ON clauses, so a deleted accrual or sale only
                    // blanks those columns and never drops the charge line row. Actual costs join
                    // through the accrual, so a line with no live accrual gets no actual cost.
                    Sql query =
                        Sql.Builder.Select("[ChargeLine].*, [Accr].*, [Ac].*, [Sale].*")
                            .From("[JobCosting].[ChargeLine] ")
                            .LeftJoin("[JobCosting].[Accrual] [Accr] ")
                            .On("[Accr].[ChargeLineID] = [ChargeLine].[ChargeLineID] And Accr.IsDeleted=0")
                            .LeftJoin("[JobCosting].[ActualCost] [Ac]")
                            .On("[Accr].[AccrualID] = [Ac].[AccrualID]")
                            .LeftJoin("[JobCosting].[Sale]")
                            .On("[Sale].[ChargeLineID] = [ChargeLine].[ChargeLineID] AND Sale.IsDeleted=0")
                            .Where("[ChargeLine].ParentChargeLineID = @0 AND [ChargeLine].IsDeleted=0 ",parentChargeLineId);

                    // The callback runs once per joined row. A charge line with two matching sales
                    // therefore yields two separate entries in the result, one per sale.
                    db.Fetch<ChargeLinePoco, AccrualPoco, ActualCostPoco, SalePoco, ChargeLinePoco>(
                        (chargeLine, accrual, actual, sale) =>
                        {
                            IChargeLineData chargeLineData = new ChargeLineData();
                            chargeLineData.InjectFrom(chargeLine);
                            // This matches the WHERE filter, so the mapped value is replaced with
                            // the argument.
                            chargeLineData.ParentChargeLineId = parentChargeLineId;
                            
                            // An unmatched left join is treated as no accrual, whether it comes
                            // back as null or as an object with an empty id.
                            if(accrual!=null && accrual.AccrualId!=Guid.Empty)
                            {
                                IAccrualData accrualData = new AccrualData();
                                accrualData.InjectFrom(accrual);
                                accrualData.ChargeLineId = chargeLine.ChargeLineId;
                                chargeLineData.AccrualData = accrualData;
                                if(actual!=null && actual.ActualCostId!=Guid.Empty)
                                {
                                    IActualCostData actualCostData = new ActualCostData();
                                    actualCostData.InjectFrom(actual);
                                    accrualData.ActualCostData = actualCostData;
                                }
                            }

                            if(sale!=null && sale.SaleId != Guid.Empty)
                            {
                                ISaleData saleData = new SaleData();
                                saleData.InjectFrom(sale);
                                saleData.ChargeLineId = chargeLine.ChargeLineId;
                                chargeLineData.SaleData = saleData;
                            }
                            
                            chargeLineDataList.Add(chargeLineData);
                            // Fetch collects this return value into its own list, which is
                            // discarded here. The result comes from chargeLineDataList instead.
                            return chargeLine;
                        }, query);

                    return chargeLineDataList;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to retrieve chargelines for parentChargeLineID: [{0}]", parentChargeLineId).Exception(ex));
                // A bare throw keeps the original stack trace for callers.
                throw;
            }
        }
    }
}
