/*
 * Copies a house waybill summary into a HouseAirWaybillSegment, including SLAC and special
 * handling codes.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlHawPopulator
    {
        internal void PopulateMessage(HouseAirWaybillSegment segment, IFhlHouseWaybillSummary summary)
        {
            segment.AirportOfDestination = summary.AirportCityDestinationCode;
            segment.AirportOfOrigin = summary.AirportCityOriginCode;
            segment.HouseAirWaybillNumber = summary.SerialNumber;
            // The goods description is copied unmodified, with no cleaning or length limit.
            segment.ManifestDescriptionOfGoods = summary.GoodsDescription;
            segment.NumberOfPieces = summary.NumberOfPieces;
            // The decimal weight is converted to the segment's double.
            segment.Weight = decimal.ToDouble(summary.Weight);
            segment.Slac = summary.Slac;

            // A null code list adds no codes; otherwise each code is added in list order.
            if (summary.SpecialHandlingCodes != null)
            {
                foreach (string specialHandlingCode in summary.SpecialHandlingCodes)
                {
                    segment.AddSpecialHandlingCode(specialHandlingCode);
                }
            }
        }
    }
}
