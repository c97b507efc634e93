/*
 * Produces the grid text for a shipment list row's voyage: air shipments show carrier code and
 * flight number, and others show the voyage. The base converter's FormatCore path and the grid's
 * Convert path both use the same helper.
 */
using FensaFen.UI;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using System;
namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class VoyageDetailDataConverter : DataConverter, IGridDataConverter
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

            return GetVoyageDetails(pValue as ShipmentListViewObject);
        }

        public object Convert(object rowData)
        {
            return GetVoyageDetails(rowData as ShipmentListViewObject);
        }

        private static object GetVoyageDetails(ShipmentListViewObject shipment)
        {
            if (shipment == null)
            {
                return string.Empty;
            }

            // Rows whose type ID equals this fixed GUID are formatted as air, so carrier code XX
            // and flight 123 give "XX 123". Any other type shows Voyage, and null or non-shipment
            // input gives an empty string.
            var airShipmentTypeGuid = new Guid("fd44801b-35ed-47ba-beba-9e3f00a74b2e");

            if (shipment.ShipmentTypeID == airShipmentTypeGuid)
            {
                return string.Format("{0} {1}", shipment.AirCarrierCode, shipment.FlightNumber);
            }

            return string.Format("{0}", shipment.Voyage);
        }
    }
}
