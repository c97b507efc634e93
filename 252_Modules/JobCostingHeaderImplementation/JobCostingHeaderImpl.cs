/*
 * Reads, updates and soft-deletes job costing headers. Each public method opens its own database
 * from the injected provider. GetJobCostingHeader runs one left-joined query over the header,
 * charge lines, accruals, actual costs and sales, then rebuilds the object tree from the flat rows
 * in a callback. DeleteJobCostingHeader runs four UPDATE statements in one Enlist scope, setting
 * IsDeleted = 1 and ModifiedOn on accruals, sales, charge lines and the header, so no rows are
 * removed.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using CYRETIX.Sequoia.Common.Query;
using PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using Omu.ValueInjecter;
namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.JobCostingHeaderImplementation
{
	public class JobCostingHeaderImpl
	{
		/// <summary>
		/// One logger is shared by all instances and named after the declaring type, which is found
		/// by reflection.
		/// </summary>
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDatabaseProvider m_DatabaseProvider;

		public JobCostingHeaderImpl(IDatabaseProvider databaseProvider)
		{
			m_DatabaseProvider = databaseProvider;
		}

        /// <summary>
        /// The POCO starts empty, so every value written comes from a property of dataToSave that
        /// InjectFrom can match by name.
        /// </summary>
        internal void UpdateJobCostingHeader(IJobCostingHeaderData dataToSave)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				using (database.Enlist())
				{
                    Logger.Debug(x => x.Message(string.Format("About to update the JobCostingHeader with ID: [{0}]", dataToSave.JobCostingHeaderId)));
                    var jobCostingHeaderToUpdatePoco = new JobCostingHeaderPoco();


                    jobCostingHeaderToUpdatePoco.InjectFrom(dataToSave);

					database.Update(jobCostingHeaderToUpdatePoco);
				}
			}
		}

		/// <summary>
		/// Returns null when the query yields no row, which happens when the id does not exist or
		/// the header is flagged IsDeleted.
		/// </summary>
		internal IJobCostingHeaderData GetJobCostingHeader(Guid jobCostingHeaderId)
		{
			using (var database = m_DatabaseProvider.GetDatabase())
			{
				try
				{
                    Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a JobCostingHeader with ID: [{0}]", jobCostingHeaderId)));

					IJobCostingHeaderData jobCostingHeaderData = null;

					// Only non-deleted charge lines, accruals and sales are joined. Actual costs
					// are joined on AccrualID alone. Each result row holds one combination of
					// these.
					var sql = Sql.Builder
                                    .Select("[JCH].*, [ChargeLine].*, [Accr].*, [Ac].*, [Sale].*")
						.From("[JobCosting].[JobCostingHeader] [JCH]")
                                        .LeftJoin("[JobCosting].[ChargeLine]")
                                            .On("[ChargeLine].[JobCostingHeaderID] = [JCH].[JobCostingHeaderID] AND [ChargeLine].[IsDeleted]=0")
                                        .LeftJoin("[JobCosting].[Accrual] [Accr] ")
                                            .On("[Accr].[ChargeLineID] = [ChargeLine].[ChargeLineID] And Accr.IsDeleted=0")
                                        .LeftJoin("[JobCosting].[ActualCost] [Ac]")
                                            .On("[Accr].[AccrualID] = [Ac].[AccrualID]")
                                        .LeftJoin("[JobCosting].[Sale]")
                                            .On("[Sale].[ChargeLineID] = [ChargeLine].[ChargeLineID] AND Sale.IsDeleted=0")
						.Where("[JCH].JobCostingHeaderID = @0 AND [JCH].[IsDeleted] = 0", jobCostingHeaderId);

                  

					// The callback runs once per joined row and builds the tree through the
					// captured jobCostingHeaderData. The values returned from the callback and
					// from Fetch are not used. For example, a header with one charge line that has
					// an accrual and actual cost, and another charge line that has only a sale,
					// gives two rows: one header object with two charge lines.
					database.Fetch<JobCostingHeaderPoco, ChargeLinePoco, AccrualPoco, ActualCostPoco, SalePoco, JobCostingHeaderPoco>((jch, chargeLine, accrual, actual, sale) =>
                    {
                        // The header object is created only from the first row, and later rows
                        // just add children to it.
                        if (jobCostingHeaderData == null)
                        {
                            jobCostingHeaderData = new JobCostingHeaderData();
                            jobCostingHeaderData.InjectFrom(jch);
                            jobCostingHeaderData.ChargeLines = new System.Collections.Generic.List<IChargeLineData>();
                        }

                        // A left join with no match can give a null object or one with an empty
                        // id, so both cases are treated as "no charge line". This leaves the
                        // header with an empty ChargeLines list.
                        if (chargeLine == null || chargeLine.ChargeLineId == Guid.Empty)
                            return jch;

                        // Every row appends a new charge line object, so a charge line matched by
                        // several accrual, actual-cost or sale rows appears once per row.
                        IChargeLineData chargeLineData = new ChargeLineData();
                        chargeLineData.InjectFrom(chargeLine);
                        chargeLineData.JobCostingHeaderId = jobCostingHeaderId;
                        jobCostingHeaderData.ChargeLines.Add(chargeLineData);

                        if (accrual != null && accrual.AccrualId != Guid.Empty)
                        {
                            IAccrualData accrualData = new AccrualData();
                            accrualData.InjectFrom(accrual);
							accrualData.ChargeLineId = chargeLine.ChargeLineId;
                            chargeLineData.AccrualData = accrualData;

                            // An actual cost is attached only under an accrual, because its join
                            // goes through the accrual.
                            if (actual != null && actual.ActualCostId != Guid.Empty)
                            {
                                IActualCostData actualCostData = new ActualCostData();
                                actualCostData.InjectFrom(actual);
                                accrualData.ActualCostData = actualCostData;
                            }
                        }

                        if (sale != null && sale.SaleId != Guid.Empty)
                        {
                            ISaleData saleData = new SaleData();
                            saleData.InjectFrom(sale);
							saleData.ChargeLineId = chargeLine.ChargeLineId;
                            chargeLineData.SaleData = saleData;
                        }

                        return jch;

                    }, sql);

					// Returns the tree assembled by the callback, or null when no row was read.
					return jobCostingHeaderData;
				}
				catch (Exception ex)
				{
                    Logger.Error(x => x.Message("An unexpected exception occurder whilst trying to retrieve a JobCostingHeader from the database " + string.Format("with ID: [{0}]", jobCostingHeaderId)).Exception(ex));
					throw;
				}
			}
		}

		internal void DeleteJobCostingHeader(Guid jobCostingHeaderId)
		{
			try
			{
                using (var database = m_DatabaseProvider.GetDatabase())
                {
					using (database.Enlist())
					{
						// All four updates share one database object and one Enlist scope.
						DeleteAccruals(database, jobCostingHeaderId);
						DeleteSales(database, jobCostingHeaderId);
						DeleteChargeLines(database, jobCostingHeaderId);
						// Resolves to the private (IDatabase, Guid) overload, not to this method.
						DeleteJobCostingHeader(database, jobCostingHeaderId);
					}
                }
			}
			catch (Exception ex)
			{
					Logger.Error(x => x.Message(string.Format("An unexpected exception occured when Deleting JobCostingHeader: [{0}]", jobCostingHeaderId)).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// The subquery picks charge lines by header id whatever their IsDeleted flag, so accruals
		/// of already-deleted charge lines are flagged as well.
		/// </summary>
		private void DeleteAccruals(IDatabase database, Guid jobCostingHeaderId)
		{
			Logger.Debug(x => x.Message("About to  delete Accruals associated with JobCosting Header ID: [{0}], deleting database rows.", jobCostingHeaderId));

			var sql = Sql.Builder
						.Append("UPDATE [JobCosting].[Accrual] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [ChargeLineID] IN (SELECT [ChargeLineID] FROM [JobCosting].[ChargeLine] WHERE JobCostingHeaderID = @1)", DateTime.Now, jobCostingHeaderId);
			database.Execute(sql);
		}

		/// <summary>
		/// Selects charge lines the same way as DeleteAccruals, but flags the sales on them.
		/// </summary>
		private void DeleteSales(IDatabase database, Guid jobCostingHeaderId)
		{
			Logger.Debug(x => x.Message("About to  delete Sales associated with JobCosting Header ID: [{0}], deleting database rows.", jobCostingHeaderId));

			var sql = Sql.Builder
						.Append("UPDATE [JobCosting].[Sale] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [ChargeLineID] IN (SELECT [ChargeLineID] FROM [JobCosting].[ChargeLine] WHERE JobCostingHeaderID = @1)", DateTime.Now, jobCostingHeaderId);
			database.Execute(sql);
		}

		private void DeleteChargeLines(IDatabase database, Guid jobCostingHeaderId)
		{
			Logger.Debug(x => x.Message("About to  delete ChargeLines associated with JobCosting Header ID: [{0}], deleting database rows.", jobCostingHeaderId));

			var sql = Sql.Builder
						.Append("UPDATE [JobCosting].[ChargeLine] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [JobCostingHeaderID] = @1", DateTime.Now, jobCostingHeaderId);
			database.Execute(sql);
		}

		/// <summary>
		/// Each statement reads DateTime.Now separately, so the four ModifiedOn values can differ
		/// slightly.
		/// </summary>
		private void DeleteJobCostingHeader(IDatabase database, Guid jobCostingHeaderId)
		{
			Logger.Debug(x => x.Message("About to  delete JobCosting Header ID: [{0}], deleting database row.", jobCostingHeaderId));

			var sql = Sql.Builder
						.Append("UPDATE [JobCosting].[JobCostingHeader] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [JobCostingHeaderID] = @1", DateTime.Now, jobCostingHeaderId);
			database.Execute(sql);
		}       
	}
}
