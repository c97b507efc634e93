using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{

    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/RCF segment.
    /// </summary>
    public class FsuRcfSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuRcfArrivedSegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuRcfArrivedSegment, "segment");

            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "RCF";

            Populate(returnObject, segment as CargoImpFsaFsuRcfArrivedSegment);
            return returnObject;
        }

        private void Populate(FsuStatusDetailsObject detailsObject, CargoImpFsaFsuRcfArrivedSegment segment)
        {
            StringBuilder description = new StringBuilder();
            description.AppendFormat("Received at {0} ", segment.AirportOfArrival);

            if (!string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber))
            {
                description.AppendFormat("on flight {0}{1} ", segment.CarrierCode, segment.FlightNumber);
            }
            CargoImpDateTime dateTime = FsuStatusDetailsUtility.GetDayChangeAdjustedCargoImpDateTime(segment.DateTime, segment.DepartureDayChange);
            description.AppendFormat("on {0} {1}{2}.", dateTime.Day, dateTime.Month, string.IsNullOrEmpty(dateTime.Time) ? string.Empty : string.Format(" at {0}", dateTime.Time));
            description.Append(
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription(segment.DateTime, segment.ArrivalTime, segment.ArrivalDayChange,
                                                                           segment.ArrivalTimeTypeIndicator, true));
            detailsObject.Description = description.ToString();
        }
    }
}
