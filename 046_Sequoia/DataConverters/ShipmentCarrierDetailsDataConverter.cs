/*
 * Shows a shipment list row's carrier as "[code] name", choosing the air or ocean carrier fields
 * by the row's ShipmentTypeID. Strings pass through, and values that are not rows give an empty
 * string.
 */
using System;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ShipmentCarrierDetailsDataConverter : DataConverter
    {
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if(pValue is string)
            {
                return pValue;
            }

            var shipment = pValue as ShipmentListViewObject;
            if(shipment == null)
            {
                return string.Empty;
            }

            // Only a type ID equal to this fixed GUID uses the air carrier fields; any other ID,
            // including an empty one, uses the ocean carrier fields.
            return shipment.ShipmentTypeID != new Guid("fd44801b-35ed-47ba-beba-9e3f00a74b2e")
                       ? GetOceanCarrierDetails(shipment)
                       : GetAirCarrierDetails(shipment);
        }

        /// <summary>
        /// The code decides: if it is empty the result is empty even when a name exists. For
        /// example, "XY" with name "N" gives "[XY] N".
        /// </summary>
        private static string GetAirCarrierDetails(ShipmentListViewObject shipment)
        {
            return !string.IsNullOrEmpty(shipment.AirCarrierCode)
                       ? string.Format("[{0}] {1}", shipment.AirCarrierCode, shipment.AirCarrierName)
                       : string.Empty;
        }
        /// <summary>
        /// The same rule holds for the ocean carrier code and name.
        /// </summary>
        private static string GetOceanCarrierDetails(ShipmentListViewObject shipment)
        {
            return !string.IsNullOrEmpty(shipment.OceanCarrierCode)
                       ? string.Format("[{0}] {1}", shipment.OceanCarrierCode, shipment.OceanCarrierName)
                       : string.Empty;
        }
    }
}
