using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using DevExpress.Data;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Ncts.DataConverters
{
    /// <summary>
    /// Converts the movement's Dispatch Country information to a string to be displayed in the grid 
    /// </summary>
    public class MovementDispatchCountryDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// Gets the data type used by this converted if used with a Gridview
        /// </summary>
        public override Type DataType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Gets the unbound column type used by this converter.
        /// </summary>
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }

        /// <summary>
        /// Formats the value from the database into a string to be shown in the grid
        /// </summary>
        /// <param name="pDesiredType">The data type the UnboundColumnType currently is in (e.g. Boolean)</param>
        /// <param name="pValue">The data that is source is to be shown in the grid</param>
        /// <returns></returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            return GetDispatchCountry(pValue);
        }

        public object Convert(object rowData)
        {
            return GetDispatchCountry(rowData);
        }

        private static object GetDispatchCountry(object rowData)
        {
            var typedRowData = rowData as NctsListViewObject;

            if (typedRowData == null || string.IsNullOrEmpty(typedRowData.DispatchCountryCode))
            {
                return string.Empty;
            }

            return typedRowData.DispatchCountryCode + " [" + typedRowData.DispatchCountryName + "]";
        }
    }
}
