/*
 * Shows a worksheet's finalised time as text in an unbound grid column. A null row, a row of
 * another type, or a row with no finalised value gives an empty string.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataConverters
{
    public class WorksheetFinalisedDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var record = rowData as WorksheetListViewObject;

            if (record == null || ! record.Finalised.HasValue)
                return string.Empty;

            // "g" is the current culture's short date plus short time, without seconds.
            return record.Finalised.Value.ToString("g");
        }
    }
}
