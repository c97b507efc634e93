using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/DLV segment.
    /// </summary>
    public class FsuDlvSegmentDetails : IFsuStatusDetails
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

            var dlvSegment = (CargoImpFsaFsuAirportAndDetailSegment) segment;

            return new FsuStatusDetailsObject
                       {
                           Code = "DLV",
                           Description = GetDescription(dlvSegment)
                       };
        }

        private string GetDescription(CargoImpFsaFsuAirportAndDetailSegment segment)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Delivered to the consignee or the consignee's agent ");
            if (!string.IsNullOrEmpty(segment.Detail))
            {
                sb.Append(string.Format("{0} ", segment.Detail));
            }
            sb.Append(string.Format("at {0} ", segment.AirportCode));
            sb.Append(string.Format("on {0} {1}", segment.DateTime.Day, segment.DateTime.Month));
            if (!string.IsNullOrEmpty(segment.DateTime.Time))
            {
                sb.Append(string.Format(" at {0}", segment.DateTime.Time));
            }

            sb.Append(".");

            return sb.ToString();
        }
    }
}
