using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/AWD segment.
    /// </summary>
    public class FsuAwdSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuAirportAndDetailSegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuAirportAndDetailSegment, "segment");

            var awdSegment = (CargoImpFsaFsuAirportAndDetailSegment) segment;
            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "AWD";

            if (awdSegment.DateTime == null) { return returnObject; }

            returnObject.Description = string.Format(
                "Arrival documentation physically delivered to the consignee or the consignee's agent {0}at {1} on {2} {3}{4}.",
                string.IsNullOrEmpty(awdSegment.Detail) ? string.Empty : string.Format("{0} ", awdSegment.Detail),
                awdSegment.AirportCode,
                awdSegment.DateTime.Day, awdSegment.DateTime.Month,
                string.IsNullOrEmpty(awdSegment.DateTime.Time) ? string.Empty : string.Format(" at {0}", awdSegment.DateTime.Time));
                
            return returnObject;
        }
    }
}
