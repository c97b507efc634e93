/*
 * Shows the flight number for shipment list rows whose ShipmentTypeID equals the fixed GUID below
 * and the voyage for every other type. Strings pass through, and values that are not rows give an
 * empty string.
 */
using System;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ShipmentFlightVoyageDataConverter : DataConverter
    {
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            var ucr = pValue as ShipmentListViewObject;
            if (ucr == null)
            {
                return string.Empty;
            }

            // Because the test is negated, every ID other than this one returns Voyage.
            if (!(ucr.ShipmentTypeID == new Guid("fd44801b-35ed-47ba-beba-9e3f00a74b2e")))
            {
                return ucr.Voyage;
            }
            return ucr.FlightNumber;
        }

    }
}
