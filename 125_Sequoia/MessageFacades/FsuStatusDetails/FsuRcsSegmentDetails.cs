using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/RCS segment.
    /// </summary>
    public class FsuRcsSegmentDetails : IFsuStatusDetails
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

            var rcsSegment = (CargoImpFsaFsuAirportAndDetailSegment)segment;
            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "RCS";

            if (rcsSegment.DateTime == null) { return returnObject; } 

            returnObject.Description =
                string.Format("Received {0}at {1} on {2} {3}{4}.",
				string.IsNullOrEmpty(rcsSegment.Detail) ? string.Empty : string.Format("from {0} ", rcsSegment.Detail),
				rcsSegment.AirportCode, rcsSegment.DateTime.Day, rcsSegment.DateTime.Month,
				string.IsNullOrEmpty(rcsSegment.DateTime.Time) ? string.Empty : string.Format(" at {0}", rcsSegment.DateTime.Time));
            
            return returnObject;
        }
    }
}
