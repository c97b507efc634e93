/*
 * Builds the display entry number for a declaration report row as EPU-entry-date for an unbound
 * string grid column. It is empty when the row or either number is missing.
 */
using System;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    /// <summary>
    /// Data converter for the IFsdReportRow object in the Declaration Report
    /// </summary>
    public class FsdDeclarationReportRowDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            return GetEntryNumber(rowData as IFsdDeclarationReportRow);
        }

        private static object GetEntryNumber(IFsdDeclarationReportRow fsdRow)
        {
            if (fsdRow == null)
            {
                return string.Empty;
            }

            // Both numbers are required, and the date alone never produces output.
            if (string.IsNullOrEmpty(fsdRow.EpuNumber) || string.IsNullOrEmpty(fsdRow.EntryNumber))
            {
                return string.Empty;
            }

            // The EPU part is cut to its first three characters when longer, and otherwise
            // trimmed. For example, EPU "1234" and entry " 567 " give "123-567-" followed by the
            // entry date in the current culture's short date form.
            return string.Format("{0}-{1}-{2}",
                                 fsdRow.EpuNumber.Length > 3
                                     ? fsdRow.EpuNumber.Substring(0, 3)
                                     : fsdRow.EpuNumber.Trim(), fsdRow.EntryNumber.Trim(),
                                 fsdRow.EntryTime.ToShortDateString());
        }
    }
}
