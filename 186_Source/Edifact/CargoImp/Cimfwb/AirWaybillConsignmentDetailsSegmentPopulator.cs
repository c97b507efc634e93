/*
 * Copies an air waybill header into a consignment details segment, turning each value into the
 * string the segment holds. Piece count and gross weight are required and are written with
 * invariant culture. Density and volume come from optional FWB data and are set only when that
 * data carries them. Any segment field not reached keeps whatever value it had.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// The AirWay Bill Consignment Details.
    /// </summary>
    public class AirWaybillConsignmentDetailsSegmentPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact AWB segment.</param>
        /// <param name="header">The header contains data that needs to be populated in the AWB segment.</param>
        internal void PopulateMessage(AirWayBillConsignmentDetailsSegment segment, IAirWaybillHeader header)
        {
            // Both totals are read through .Value further down, so they are checked before any
            // segment field is written.
            Check.PropertyNotNull(header.RatingDetail.TotalPieces, "totalPieces");
            Check.PropertyNotNull(header.RatingDetail.TotalGrossWeight, "totalGrossWeight");

            segment.AirlinePrefix = header.AirWaybillPrefix;
            segment.AirWayBillSerialNumber = header.AirWaybillMaster;
            segment.AirportCityOfOrigin = header.Airport;
            segment.AirportCityOfDestination = header.Routing.DestinationPort;
            // Invariant culture keeps the digits free of locale group separators, so 1500 pieces
            // always becomes "1500".
            segment.NumberOfPieces = header.RatingDetail.TotalPieces.Value.ToString(CultureInfo.InvariantCulture);
            segment.WeightCode = header.RatingDetail.RatingDetail1.UnitOfMeasure;
            // The "0.0" format always gives one decimal place, so 12 becomes "12.0" and 12.34
            // becomes "12.3".
            segment.Weight = header.RatingDetail.TotalGrossWeight.Value.ToString("0.0", CultureInfo.InvariantCulture);

            var densityGroup = header.FwbData?.AirWaybillConsignmentDetailsFwbData?.DensityGroup;
            if (densityGroup != null)
            {
                // The indicator and the group are set together, so a segment never carries one
                // without the other.
                segment.DensityIndicator = "DG";
                segment.DensityGroup = (densityGroup).Value.ToString();
            }
            var volumeAmount = header.FwbData?.AirWaybillConsignmentDetailsFwbData?.VolumeAmount;
            if (volumeAmount != null)
            {
                // The volume code is copied only alongside a present amount; a code with no amount
                // is dropped.
                segment.VolumeCode = header.FwbData.AirWaybillConsignmentDetailsFwbData.VolumeCode;
                segment.VolumeAmount = volumeAmount.Value.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
