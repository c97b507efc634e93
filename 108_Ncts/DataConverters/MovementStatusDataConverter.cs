using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using DevExpress.Data;
using System;

namespace CYRETIX.Sequoia.Client.Ncts.DataConverters
{
    /// <summary>
    /// Converts an Ncts movement status to a string based on the <see cref="NctsListViewObject"/>
    /// </summary>
    public class MovementStatusDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Determines what column type to use when using this converter
        /// </summary>
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }

        /// <summary>
        /// Converts the row data into the status text to be shown in the grid
        /// </summary>
        /// <param name="rowData">The data that is source is to be shown in the grid</param>
        /// <returns></returns>
        public object Convert(object rowData)
        {
            return GetStatus(rowData);
        }

        private static object GetStatus(object rowData)
        {
            var typedRowData = rowData as NctsListViewObject;

            if (typedRowData == null || string.IsNullOrEmpty(typedRowData.Status))
            {
                return string.Empty;
            }
            else
            {
                return typedRowData.Status + " " + (typedRowData.StatusDateTime.HasValue
                    ? typedRowData.StatusDateTime.Value.ToString("g") : string.Empty);
            }
        }
    }
}
