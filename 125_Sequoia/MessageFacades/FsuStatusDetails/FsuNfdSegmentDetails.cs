using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{

    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/NFD segment.
    /// </summary>
    public class FsuNfdSegmentDetails : IFsuStatusDetails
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

            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "NFD";

            Populate(returnObject, segment as CargoImpFsaFsuAirportAndDetailSegment);
            return returnObject;
        }

        private void Populate(FsuStatusDetailsObject detailsObject, CargoImpFsaFsuAirportAndDetailSegment segment)
        {
            StringBuilder description = new StringBuilder("Consignee or Consignee’s agent ");
            if (!string.IsNullOrEmpty(segment.Detail))
            {
                description.AppendFormat("{0} ", segment.Detail);
            }
            description.AppendFormat("at {0} ", segment.AirportCode);
            description.AppendFormat("notified of the arrival of the consignment on {0} {1} at {2}.", segment.DateTime.Day, segment.DateTime.Month, segment.DateTime.Time);

            detailsObject.Description = description.ToString();
        }
    }
}
