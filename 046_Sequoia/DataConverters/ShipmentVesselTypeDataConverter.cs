/*
 * Chooses a literal caption for a shipment list row by ShipmentTypeID: "Trailer No:" for one fixed
 * ID, "Vessel:" for another, and empty text for all other IDs. Strings pass through, and values
 * that are not rows give empty text.
 */
using System;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ShipmentVesselTypeDataConverter : DataConverter
    {
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            var shipment = pValue as ShipmentListViewObject;
            if (shipment == null)
            {
                return string.Empty;
            }
            if (shipment.ShipmentTypeID == new Guid("BDB64A8B-18EB-4AC4-B834-F761C123131A"))
            {
                return "Trailer No:";
            }
            // Only this ID yields "Vessel:". The CBAE8B16 ID, which the label converters pair with
            // it, falls through to empty text here.
            if (shipment.ShipmentTypeID == new Guid("338640F4-226A-42AF-A0FD-9E3F00A76BF3"))
            {
                return "Vessel:";
            }
            return string.Empty;
        }

    }

}
