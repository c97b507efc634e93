/*
 * Merges job-costing transfer lines for a transfer batch, so that lines sharing a nominal code,
 * invoice number and VAT code become one line with summed amounts.
 * RollUpCostsAndSalesByNominalCodes is the entry point. It reads the batch's two roll-up flags,
 * loads the charge codes once from the data provider, and passes the cost list and the sale list
 * to the matching private roll-up method. The two roll-up methods follow the same steps and differ
 * only in which nominal code, VAT code and amount fields they read. A line whose charge code is
 * not found, or has no nominal code, passes through unchanged.
 */
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.RollUpByNominalCodeImplementation
{
    internal class RollUpByNominalCodeImpl
    {
        // Static fields
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // Private fields
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;

        // Constructor
        public RollUpByNominalCodeImpl(IJobCostingDataProvider jobCostingDataProvider)
        {
            m_JobCostingDataProvider = jobCostingDataProvider;
        }

        /// <summary>
        /// Returns a new list. When neither flag is set, sale lines come before cost lines;
        /// otherwise cost lines come first. A side whose flag is off is added exactly as given.
        /// </summary>
        internal IList<IJobCostingBatchTransferData> RollUpCostsAndSalesByNominalCodes(ITransferBatch transferBatch, IList<IJobCostingBatchTransferData> salesBatchTransferDataList, IList<IJobCostingBatchTransferData> costBatchTransferDataList)
        {
            Logger.Debug(x => x.Message("About to determine if batch should roll up by nominal code"));

            // When no roll-up is requested, the charge code load below is skipped entirely.
            if (!transferBatch.RollUpCostsByNominalCode && !transferBatch.RollUpSalesByNominalCode)
            {
                Logger.Debug(x => x.Message("Rollup Costs and Sales By Nominal Code not set. No merging required"));
                var transferList = salesBatchTransferDataList.ToList();
                transferList.AddRange(costBatchTransferDataList);

                return transferList;
            }

            // Loaded once and shared by both roll-up methods, so each line's lookup is a linear
            // search over this list.
            var chargeCodes = m_JobCostingDataProvider.GetChargeCodes();

            var mergedDataToTransfer = new List<IJobCostingBatchTransferData>();

            mergedDataToTransfer.AddRange(!transferBatch.RollUpCostsByNominalCode ? costBatchTransferDataList : RollUpCostsByNominalCode(costBatchTransferDataList, chargeCodes));
            mergedDataToTransfer.AddRange(!transferBatch.RollUpSalesByNominalCode ? salesBatchTransferDataList : RollUpSalesByNominalCode(salesBatchTransferDataList, chargeCodes));

            return mergedDataToTransfer;
        }

        private List<IJobCostingBatchTransferData> RollUpCostsByNominalCode(IList<IJobCostingBatchTransferData> costDataToTransfer, IList<IJobCostingChargeCodeData> chargeCodes)
        {
            Logger.Debug(x => x.Message("About to rollup cost by nominal codes"));

            // The key is the charge code's cost nominal code. Each value is a list of groups, and
            // every line in a group shares one invoice number and one ActualCost VAT code id.
            var chargeCodeNominalCodes = new Dictionary<string, IList<IList<IJobCostingBatchTransferData>>>();
            var itemsWithoutChargeCodeNominalCode = new List<IJobCostingBatchTransferData>();

            foreach (var transferData in costDataToTransfer)
            {
                // The first charge code with a matching id wins. If there is no match, the result
                // is null, and the next test treats it the same as an empty nominal code.
                var chargeCode = chargeCodes.FirstOrDefault(x => x.ChargeCodeId == transferData.ChargeCodeId);

                if (string.IsNullOrEmpty(chargeCode?.CostNominalCode))
                {
                    Logger.Debug(x => x.Message("No nominal code set for charge code: [{0}] no merge required", chargeCode == null ? null : chargeCode.Code));
                    itemsWithoutChargeCodeNominalCode.Add(transferData);
                    continue;
                }

                IList<IList<IJobCostingBatchTransferData>> items;
                if (!chargeCodeNominalCodes.TryGetValue(chargeCode.CostNominalCode, out items))
                {
                    // The first line seen for a nominal code starts that code's first group.
                    items = new List<IList<IJobCostingBatchTransferData>> { new List<IJobCostingBatchTransferData> { transferData } };
                    chargeCodeNominalCodes.Add(chargeCode.CostNominalCode, items);
                    continue;
                }

                // A line joins the first group that holds any line with the same invoice number
                // and VAT code id. Because every group is built this way, all lines in a group
                // share both values.
                var listForInvoiceNumber = items.FirstOrDefault(x => x.Any(y => y.InvoiceNumber == transferData.InvoiceNumber && y.ActualCost.VatCodeId == transferData.ActualCost.VatCodeId));

                if (listForInvoiceNumber == null)
                {
                    items.Add(new List<IJobCostingBatchTransferData>{ transferData });
                    continue;
                }

                listForInvoiceNumber.Add(transferData);
            }

            var batchTransferDataList = new List<IJobCostingBatchTransferData>();

            foreach (var batchTransferDataListForChargeCode in chargeCodeNominalCodes)
            {
                foreach (var values in batchTransferDataListForChargeCode.Value)
                {
                    // A group with one line is returned as that same object, and no new line is
                    // built for it.
                    if (values.Count == 1)
                    {
                        batchTransferDataList.Add(values.First());
                        continue;
                    }

                    Logger.Debug(x => x.Message("About to sum mergable values"));

                    IJobCostingBatchTransferData transferData = new JobCostingTransferData();
 
                    // The new line takes its other values from the first line in the group, then
                    // the three amounts are overwritten with sums. For example, lines for invoice
                    // A with VAT code 1 and amounts 10, 20 and 5 become one line with amount 35.
                    transferData.InjectFrom(values.First());

                    transferData.ActualCost.Amount = values.Sum(x => x.ActualCost.Amount);
                    transferData.ActualCost.GbpAmount = values.Sum(x => x.ActualCost.GbpAmount);
                    transferData.ActualCost.VatAmount = values.Sum(x => x.ActualCost.VatAmount);

                    batchTransferDataList.Add(transferData);
                }
            }

            // Lines with no nominal code go last, in input order, after every rolled-up line.
            batchTransferDataList.AddRange(itemsWithoutChargeCodeNominalCode);

            return batchTransferDataList;
        }

        /// <summary>
        /// Mirrors RollUpCostsByNominalCode, but keys on SaleNominalCode, matches on the SalesData
        /// VAT code, and sums the SalesData amounts.
        /// </summary>
        private List<IJobCostingBatchTransferData> RollUpSalesByNominalCode(IList<IJobCostingBatchTransferData> saleDataToTransfer, IList<IJobCostingChargeCodeData> chargeCodes)
        {
            Logger.Debug(x => x.Message("About to rollup sales by nominal codes"));

            var chargeCodeNominalCodes = new Dictionary<string, IList<IList<IJobCostingBatchTransferData>>>();
            var itemsWithoutChargeCodeNominalCode = new List<IJobCostingBatchTransferData>();

            foreach (var transferData in saleDataToTransfer)
            {
                var chargeCode = chargeCodes.FirstOrDefault(x => x.ChargeCodeId == transferData.ChargeCodeId);

                if (string.IsNullOrEmpty(chargeCode?.SaleNominalCode))
                {
                    Logger.Debug(x => x.Message("No nominal code set for charge code: [{0}] no merge required", chargeCode == null ? null : chargeCode.Code));
                    itemsWithoutChargeCodeNominalCode.Add(transferData);
                    continue;
                }

                IList<IList<IJobCostingBatchTransferData>> items;
                if (!chargeCodeNominalCodes.TryGetValue(chargeCode.SaleNominalCode, out items))
                {
                    items = new List<IList<IJobCostingBatchTransferData>> { new List<IJobCostingBatchTransferData> { transferData } };
                    chargeCodeNominalCodes.Add(chargeCode.SaleNominalCode, items);
                    continue;
                }

                // Uses the same grouping rule as costs, with the VAT code taken from SalesData
                // instead of ActualCost.
                var listForInvoiceNumber = items.FirstOrDefault(x => x.Any(y => y.InvoiceNumber == transferData.InvoiceNumber 
                                                                                && y.SalesData.VatCodeId == transferData.SalesData.VatCodeId));

                if (listForInvoiceNumber == null)
                {
                    items.Add(new List<IJobCostingBatchTransferData> { transferData });
                    continue;
                }

                listForInvoiceNumber.Add(transferData);
            }

            var batchTransferDataList = new List<IJobCostingBatchTransferData>();

            foreach (var batchTransferDataListForChargeCode in chargeCodeNominalCodes)
            {
                foreach (var values in batchTransferDataListForChargeCode.Value)
                {
                    if (values.Count == 1)
                    {
                        // A sale line with nothing to merge is kept as the same object.
                        batchTransferDataList.Add(values.First());
                        continue;
                    }

                    Logger.Debug(x => x.Message("About to sum mergable values"));

                    IJobCostingBatchTransferData transferData = new JobCostingTransferData();

                    // The merged sale takes its other values from the group's first line. Two
                    // lines with SaleInGbp 40 and 60 give one line with 100.
                    transferData.InjectFrom(values.First());

                    transferData.SalesData.Amount = values.Sum(x => x.SalesData.Amount);
                    transferData.SalesData.SaleInGbp = values.Sum(x => x.SalesData.SaleInGbp);
                    transferData.SalesData.VatAmount = values.Sum(x => x.SalesData.VatAmount);

                    batchTransferDataList.Add(transferData);
                }
            }

            // Unmatched sale lines are appended after the grouped ones, so nominal-code groups
            // always precede them.
            batchTransferDataList.AddRange(itemsWithoutChargeCodeNominalCode);

            return batchTransferDataList;
        }
    }
}
