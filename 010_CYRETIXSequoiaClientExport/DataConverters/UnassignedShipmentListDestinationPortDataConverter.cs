/*
 * Shows a shipment's destination in a grid of checkable rows, rewriting a five-character UN
 * location code as its last three characters followed by the first two in brackets. An empty
 * string is returned for rows that are not CheckableDataRowObject<Shipment>, for a missing
 * shipment or destination, and for codes of any other length.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class UnassignedShipmentListDestinationPortDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var checkableDataRowObject = rowData as CheckableDataRowObject<Shipment>;
            if (checkableDataRowObject == null)
            {
                return string.Empty;
            }

            // The shipment is the row object's Target.
            return GetShortUnLocationDescription(checkableDataRowObject.Target);
        }

        private static object GetShortUnLocationDescription(Shipment shipment)
        {
            // calls to IsBusinessObjectNull are due to bug in IB, should work with normal checks but doesn't
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment))
            {
                return string.Empty;
            }

            UnLocation destination = shipment.Destination;
            if (BusinessObjectFunctions.IsBusinessObjectNull(destination) || destination.Code.Length != 5)
            {
                return string.Empty;
            }

            // Example: code "ABCDE" becomes "CDE [AB]".
            return string.Format("{0} [{1}]", destination.Code.Substring(2), destination.Code.Substring(0, 2));
        }
    }
}
