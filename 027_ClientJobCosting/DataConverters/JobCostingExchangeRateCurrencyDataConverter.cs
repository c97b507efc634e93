/*
 * Produces the text for an unbound string grid column, showing an exchange rate's currency as its
 * code and name. Convert casts the row to IExchangeRate and hands it to GetExchangeRateCurrency. A
 * row that is not an exchange rate, or has no currency, shows an empty cell.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;

namespace CYRETIX.Sequoia.Client.JobCosting.DataConverters
{
    public class JobCostingExchangeRateCurrencyDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        public object Convert(object rowData)
        {
            return GetExchangeRateCurrency(rowData as IExchangeRate);
        }

        private static string GetExchangeRateCurrency(IExchangeRate exchangeRate)
        {
            if (exchangeRate == null || exchangeRate.Currency == null)
            {
                return string.Empty;
            }

            // For example, code "EUR" and name "Euro" give "EUR - Euro".
            return string.Format("{0} - {1}", exchangeRate.Currency.Code, exchangeRate.Currency.Name);
        }
    }
}
