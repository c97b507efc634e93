/*
 * Copies master air waybill data from an IFhlMasterAirWaybillConsignment into a
 * MasterAirWaybillSegment.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlAwbPopulator
    {
        internal void PopulateMessage(MasterAirWaybillSegment segment, IFhlMasterAirWaybillConsignment mawb)
        {
            // Joins the prefix and serial number with a hyphen; a prefix "125" and serial
            // "12345675" give "125-12345675".
            segment.MasterAirWaybillNumber = string.Format("{0}-{1}", mawb.AirlinePrefix, mawb.SerialNumber);
            segment.AirportOfOrigin = mawb.AirportCityOriginCode;
            segment.AirportOfDestination = mawb.AirportCityDestinationCode;
            segment.NumberOfPieces = mawb.NumberOfPieces;
            // Weight is converted to double because the segment stores it as double.
            segment.Weight = (double)mawb.Weight;
        }
    }
}
