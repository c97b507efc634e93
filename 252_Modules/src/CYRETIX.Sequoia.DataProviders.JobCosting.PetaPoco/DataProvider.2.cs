using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Logging.Extensions;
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

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {
        #region Upsert Actual Costs

        public void UpsertActualCosts(IList<IActualCostData> dataToSave)
        {
            if (!dataToSave.Any())
            {
                Logger.Debug(x => x.Message("No data to update"));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("About to update/ insert ActualCosts for Purchase Invoice {0}", dataToSave[0].PurchaseInvoiceId));
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    foreach (var dataLow in dataToSave)
                    {
                        ActualCostPoco poco = null;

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

        public IList<IProfitAndLossSummaryData> GetProfitAndLossRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn)
        {
            Logger.Debug(x => x.Message("Getting profit and loss records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

            try
            {
                var generatedSql = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                var sqlParameters = GetSqlParameters(generatedSql.Parameters, latestCreatedOn);

                string whereClause = GetSanitisedSqlWhereClause(generatedSql.WhereClause, latestCreatedOn, sqlParameters.Length, "CreatedOn");

                var properties = ConsignmentParentViewPoco.GetPropertyNames();
                var sb = new StringBuilder(string.Format("DISTINCT TOP {0} ", Properties.Settings.Default.DefaultProfitAndLossRecordPageSize));
                foreach (var propertyName in properties)
                {
                    sb.AppendFormat("{0}, ", propertyName);
                }

                var sql = Sql.Builder
                    .Select(sb.ToString().Substring(0, sb.Length - 2))
                    .From("[JobCosting].[ConsignmentParentView]");

                if (!string.IsNullOrEmpty(whereClause))
                {
                    sql.Where(whereClause, sqlParameters);
                }

                sql.OrderBy("[CreatedOn] ASC");
                IList<ConsignmentParentViewPoco> records;
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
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
