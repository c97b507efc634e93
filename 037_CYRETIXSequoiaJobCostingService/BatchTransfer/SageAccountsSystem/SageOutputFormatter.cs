namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer.SageAccountsSystem
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Common.Domain.Entities.JobCosting;
    using CYRETIX.Common.Logging;

    /// <summary>
    /// Output formatter for SAGE.
    /// </summary>
    public class SageOutputFormatter : IAccountingSystemOutputFormatter
    {
        /// <summary>
        /// A logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the file extension to be used when outputting to a file.
        /// </summary>
        /// <value>The file extension.</value>
        public string FileExtension
        {
            get { return ".csv"; }
        }

        /// <summary>
        /// Gets the formatted output for the transfer data.
        /// </summary>
        /// <param name="transferBatch">The job costs data to be transferred.</param>
        /// <param name="transferData">the data that has been transferred.</param>
        /// <param name="transferReference">The transfer reference to be used during the transfer.</param>
        /// <returns>All data transfer information.</returns>
        public string GetFormattedOutput(ITransferBatch transferBatch, IList<IBatchTransferData> transferData, string transferReference)
        {
            if (transferData == null || !transferData.Any())
            {
                Logger.Debug(x => x.Message("No data to transfer, returning null..."));
                return null;
            }

            StringBuilder stringBuilder = new StringBuilder();

            if (transferBatch.TransferSales)
            {
                BuildSaleData(stringBuilder, transferData.Where(x => x.SalesData != null).ToList(), transferReference, transferBatch);
            }

            if (transferBatch.TransferCosts)
            {
                BuildCostsData(stringBuilder, transferData.Where(x => x.ActualCost != null).ToList(), transferReference, transferBatch);
            }

            var formattedOutput = stringBuilder.ToString();
            Logger.Debug(x => x.Message("Generated: [{0}]", formattedOutput));
            return formattedOutput;
        }

        /// <summary>
        /// Builds a string representation of the sales to transfer.
        /// </summary>
        /// <param name="stringBuilder">The string builder to be updated with data</param>
        /// <param name="dataToTransfer">The sales to be transferred.</param>
        /// <param name="transferReference">the transfer reference.</param>
        /// <param name="batch">Transfer batch currently being represented.</param>
        private void BuildSaleData(StringBuilder stringBuilder, IList<IBatchTransferData> dataToTransfer, string transferReference, ITransferBatch batch)
        {
            foreach (var batchTransferData in dataToTransfer)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.AppendLine();
                }

                BuildSaleTransferData(stringBuilder, batchTransferData, transferReference, batch);
            }
        }

        /// <summary>
        /// Builds a string representation of the costs to transfer.
        /// </summary>
        /// <param name="stringBuilder">The string builder to be updated with data</param>
        /// <param name="dataToTransfer">The costs to be transferred.</param>
        /// <param name="transferReference">the transfer reference.</param>
        /// <param name="batch">Transfer batch currently being represented.</param>
        private void BuildCostsData(StringBuilder stringBuilder, IList<IBatchTransferData> dataToTransfer, string transferReference, ITransferBatch batch)
        {
            foreach (var batchTransferData in dataToTransfer)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.AppendLine();
                }

                BuildCostTransferData(stringBuilder, batchTransferData, transferReference, batch);
            }
        }

        /// <summary>
        /// Builds a string representation of sale to be transferred.
        /// </summary>
        /// <param name="stringBuilder">The string builder to be updated with data</param>
        /// <param name="batchTransferData">the piece of data to be transferreD.</param>
        /// <param name="transferReference">The transfer reference to be used.</param>
        /// <param name="transferBatch">Transfer batch currently being represented.</param>
        private void BuildSaleTransferData(StringBuilder stringBuilder, IBatchTransferData batchTransferData, string transferReference, ITransferBatch transferBatch)
        {
            if (!batchTransferData.SalesData.SaleInGbp.HasValue)
            {
                Logger.Debug(x => x.Message("Sale ID [{0}] has no amount...nothing to transfer", batchTransferData.SalesData.Id));
                return;
            }

            StringBuilder saleBuilder = new StringBuilder();
            saleBuilder.Append(batchTransferData.SalesData.SaleInGbp.Value < 0 ? "SC" : "SI");
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(batchTransferData.AccountCode));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(batchTransferData.ChargeCode.SaleNominalCode));
            saleBuilder.Append(",");
            saleBuilder.Append(",");
            saleBuilder.Append(batchTransferData.InvoiceDate.ToString("d"));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(batchTransferData.InvoiceNumber));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(PopulateDetailsForSale(batchTransferData, transferBatch)));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedAmount(batchTransferData.SalesData.SaleInGbp));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(batchTransferData.SalesData.VatCode.AccountsCode));
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedAmount(batchTransferData.SalesData.VatAmount));
            saleBuilder.Append(",");
            saleBuilder.Append(1);
            saleBuilder.Append(",");
            saleBuilder.Append(GetFormattedString(transferReference));

            Logger.Debug(x => x.Message("Formatted output for Sale ID [{0}]:   [{1}]", batchTransferData.SalesData.Id, saleBuilder.ToString()));
            stringBuilder.Append(saleBuilder);
        }

        /// <summary>
        /// Gets an amount in a string format.  No numbers will be negative.
        /// </summary>
        /// <param name="amount">The amount to be presented.</param>
        /// <returns>A string representation of the amount.</returns>
        private string GetFormattedAmount(decimal? amount)
        {
            if (!amount.HasValue)
            {
                return "0.00";
            }

            return GetFormattedAmount(amount.Value);
        }

        /// <summary>
        /// Gets an amount in a string format.  No numbers will be negative.
        /// </summary>
        /// <param name="amount">The amount to be presented.</param>
        /// <returns>A string representation of the amount.</returns>
        private string GetFormattedAmount(decimal amount)
        {
            if (amount < 0)
            {
                return (amount * -1).ToString("F2");
            }
            else
            {
                return amount.ToString("F2");
            }
        }

        /// <summary>
        /// Builds a string representation of cost to be transferred.
        /// </summary>
        /// <param name="stringBuilder">The string builder to be updated with data</param>
        /// <param name="batchTransferData">the piece of data to be transferred.</param>
        /// <param name="transferReference">The transfer reference to be used.</param>
        /// <param name="transferBatch">Transfer batch currently being represented.</param>
        private void BuildCostTransferData(StringBuilder stringBuilder, IBatchTransferData batchTransferData, string transferReference, ITransferBatch transferBatch)
        {
            StringBuilder costBuilder = new StringBuilder();
            costBuilder.Append(batchTransferData.ActualCost.GbpAmount < 0 ? "PC" : "PI");
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(batchTransferData.AccountCode));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(batchTransferData.ChargeCode.CostNominalCode));
            costBuilder.Append(",");
            costBuilder.Append(",");
            costBuilder.Append(batchTransferData.InvoiceDate.ToString("d"));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(batchTransferData.InvoiceNumber));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(PopulateDetailsForCost(batchTransferData, transferBatch)));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedAmount(batchTransferData.ActualCost.GbpAmount));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(batchTransferData.ActualCost.ActualVat.AccountsCode));
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedAmount(batchTransferData.ActualCost.VatAmount));
            costBuilder.Append(",");
            costBuilder.Append(1);
            costBuilder.Append(",");
            costBuilder.Append(GetFormattedString(transferReference));

            Logger.Debug(x => x.Message("Formatted output for Actual Cost ID [{0}]:   [{1}]", batchTransferData.ActualCost.Id, costBuilder.ToString()));
            stringBuilder.Append(costBuilder);
        }

        /// <summary>
        /// Gets a string that is stripped of commas so that nothing breaks while transferring data.
        /// </summary>
        /// <param name="stringToFormat">The string to be formatted.</param>
        /// <returns>A formatted string.</returns>
        private string GetFormattedString(string stringToFormat)
        {
            if (!string.IsNullOrEmpty(stringToFormat))
            {
                return stringToFormat.Replace(",", " ");
            }

            return string.Empty;
        }

        /// <summary>
        /// based on the transfer rules builds a persise length string.
        /// </summary>
        /// <param name="batchTransferData">The transfer information to be used to create the string.</param>
        /// <param name="transferBatch">The transfer batch transfer information.</param>
        /// <returns>The transfer description.</returns>
        private static string PopulateDetailsForCost(IBatchTransferData batchTransferData, ITransferBatch transferBatch)
        {
            string outputReference = null;

            if (!transferBatch.RollUpCostsByNominalCode)
            {
                if (!string.IsNullOrEmpty(batchTransferData.AccountReference))
                {
                    outputReference = batchTransferData.AccountReference.Trim() + "-" + batchTransferData.ChargeCode.Description;
                }
                else
                {
                    outputReference = batchTransferData.ChargeCode.Description;
                }
            }

            if (transferBatch.RollUpCostsByNominalCode)
            {
                outputReference = !string.IsNullOrEmpty(batchTransferData.AccountReference) ? batchTransferData.AccountReference.Trim() : string.Empty;
            }

            if (outputReference?.Length > 60)
            {
                return outputReference?.Substring(0, 60);
            }

            return outputReference;
        }

        /// <summary>
        /// Based on the transfer rules builds a persistent length string.
        /// </summary>
        /// <param name="batchTransferData">The transfer information to be used to create the string.</param>
        /// <param name="transferBatch">The transfer batch transfer information.</param>
        /// <returns>The transfer description.</returns>
        private static string PopulateDetailsForSale(IBatchTransferData batchTransferData, ITransferBatch transferBatch)
        {
            string outputReference = null;

            if (!transferBatch.RollUpSalesByNominalCode)
            {
                if (!string.IsNullOrEmpty(batchTransferData.JobReference))
                {
                    outputReference = batchTransferData.JobReference.Trim() + "-"
                        + (string.IsNullOrEmpty(batchTransferData.SalesData.SalesInvoiceChargeDescription)
                        ? batchTransferData.ChargeCode.Description
                        : batchTransferData.SalesData.SalesInvoiceChargeDescription);
                }
                else
                {
                    outputReference = string.IsNullOrEmpty(batchTransferData.SalesData.SalesInvoiceChargeDescription)
                        ? batchTransferData.ChargeCode.Description
                        : batchTransferData.SalesData.SalesInvoiceChargeDescription;
                }
            }

            if (transferBatch.RollUpSalesByNominalCode)
            {
                outputReference = !string.IsNullOrEmpty(batchTransferData.JobReference) ? batchTransferData.JobReference.Trim() : string.Empty;
            }

            if (outputReference?.Length > 60)
            {
                return outputReference?.Substring(0, 60);
            }

            return outputReference;
        }
    }
}
