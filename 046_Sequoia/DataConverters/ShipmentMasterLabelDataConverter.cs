/*
 * Chooses the master-document caption for a shipment list row from resources by ShipmentTypeID.
 * One fixed ID gets the air caption, two others get the ocean caption, and every other ID gets the
 * road caption. Strings pass through, and values that are not rows give empty text.
 */
using System;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Core.Properties;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ShipmentMasterLabelDataConverter :DataConverter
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
            if(shipment.ShipmentTypeID == new Guid("fd44801b-35ed-47ba-beba-9e3f00a74b2e"))
            {
                return Resources.AirShipmentMasterLabelCaption;
            }
            // Guid equality compares values, so the letter case of these literals does not affect
            // the match.
            if(shipment.ShipmentTypeID == new Guid("338640F4-226A-42AF-A0FD-9E3F00A76BF3")
               || shipment.ShipmentTypeID == new Guid("CBAE8B16-0001-4592-8C43-9E3F00A7587C"))
            {
                return Resources.OceanShipmentMasterLabelCaption;
            }
            // Any unmatched or empty type ID lands here rather than producing empty text.
            return Resources.RoadShipmentMasterLabelCaption;
        }
    }
}
