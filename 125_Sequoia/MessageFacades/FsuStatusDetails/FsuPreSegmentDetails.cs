using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/PRE segment.
    /// </summary>
    public class FsuPreSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuPrePreparedForLoadingSegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuPrePreparedForLoadingSegment, "segment");

            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "PRE";

            Populate(returnObject, segment as CargoImpFsaFsuPrePreparedForLoadingSegment);
            return returnObject;
        }

        private void Populate(FsuStatusDetailsObject detailsObject, CargoImpFsaFsuPrePreparedForLoadingSegment segment)
        {
            StringBuilder description = new StringBuilder("Prepared for loading ");

            if (!string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber))
            {
                description.AppendFormat("on flight {0}{1} ", segment.CarrierCode, segment.FlightNumber);
            }

            description.AppendFormat("from {0} ", segment.AirportOfDeparture);
            description.AppendFormat("to {0} ", segment.AirportOfArrival);
            description.AppendFormat("on {0} {1}.", segment.DateTime.Day, segment.DateTime.Month);
            description.Append(
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription(segment.DateTime, segment.DepartureTime,
                                                                           segment.DepartureDayChange,
                                                                           segment.DepartureTimeTypeIndicator, false));
            description.Append(
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription(segment.DateTime, segment.ArrivalTime,
                                                                           segment.ArrivalDayChange,
                                                                           segment.ArrivalTimeTypeIndicator, true));
            detailsObject.Description = description.ToString();
        }
    }
}
