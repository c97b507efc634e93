/*
 * Formats an audit report row's removal date as the current culture's short date text. It serves
 * both as a FensaFen DataConverter through FormatCore and as a grid converter through Convert.
 * Both routes end in GetRemovalDateTime, which returns an empty string for a missing row or a
 * missing date.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters
{
    public class StockRecordAuditRecordReportRemovalDateTimeDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(IAuditReportRow); }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // A value that is already a string is returned unchanged. Anything else is treated as
            // a row, so a non-row object comes back as an empty string.
            return pValue is string ? pValue : GetRemovalDateTime(pValue as IAuditReportRow);
        }

        public object Convert(object rowData)
        {
            return GetRemovalDateTime(rowData as IAuditReportRow);
        }

        private static string GetRemovalDateTime(IAuditReportRow auditReportRow)
        {
            if (auditReportRow == null)
            {
                return string.Empty;
            }

            if (auditReportRow.RemovalDate == null)
            {
                return string.Empty;
            }

            // The d format specifier is the culture's short date pattern, so the same date reads
            // differently under different regional settings.
            return auditReportRow.RemovalDate.Value.ToString("d");
        }
    }
}
