#region using

using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco
{
    public partial class DataProvider : IJobCostingDataProvider
    {

        #region Declarations

        private static readonly ILoggingService Logger =
           new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region IChargeLineDataProvider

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
            var sql = Sql.Builder
                .Append(@"UPDATE [JobCosting].[ChargeLine] SET [ModifiedOn] = @0, [IsDeleted] = 1 WHERE [chargeLineId] = @1", DateTime.Now, chargeLineId);
            database.Execute(sql);
        }

        #endregion

        #region Nested type: ProfitAndLossSummaryData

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
