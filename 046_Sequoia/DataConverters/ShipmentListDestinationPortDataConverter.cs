/*
 * Shows a shipment list row's destination port code in a short form, both for formatting and for
 * unbound grid string columns. Both paths share GetShortUnLocationDescription. A five-character
 * code becomes its last three characters followed by its first two in brackets. The formatter
 * passes strings through unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    [SuppressMessage("Microsoft.Design", "CA1063:ProvideCorrectArgumentValidationForDisposableMethodArguments")]
    public class ShipmentListDestinationPortDataConverter : DataConverter, IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return GetShortUnLocationDescription(pValue as ShipmentListViewObject);
        }

        public object Convert(object rowData)
        {
            return GetShortUnLocationDescription(rowData as ShipmentListViewObject);
        }

        private static object GetShortUnLocationDescription(ShipmentListViewObject shipment)
        {
            // Null rows, empty codes and any length other than five give empty text, which also
            // keeps both Substring calls in range.
            if (shipment == null
                || string.IsNullOrEmpty(shipment.DestinationPortCode)
                || shipment.DestinationPortCode.Length != 5)
            {
                return string.Empty;
            }

            // For example, "ABCDE" becomes "CDE [AB]".
            return string.Format("{0} [{1}]",
                                 shipment.DestinationPortCode.Substring(2),
                                 shipment.DestinationPortCode.Substring(0, 2));
        }
    }
}
