/*
 * Turns an audit report row's invoice exchange rate into a decimal for an unbound Decimal grid
 * column, leaving the cell null when the row or its rate is missing.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters
{
    public class StockRecordAuditReportInvoiceExchangeRateConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Decimal; }
        }

        public object Convert(object rowData)
        {
            var auditReportRow = rowData as IAuditReportRow;
            // The (object) cast gives both branches of the conditional a common type; null and
            // decimal have none, so without it the line won't compile.
            return auditReportRow == null || auditReportRow.InvoiceExchangeRate == null 
                ? null 
                : (object)System.Convert.ToDecimal(auditReportRow.InvoiceExchangeRate.Value);

        }
    }
}
