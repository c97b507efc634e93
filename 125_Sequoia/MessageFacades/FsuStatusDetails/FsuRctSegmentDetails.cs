using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/RCT segment.
    /// </summary>
    public class FsuRctSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuRctReceivedFromCarrierSegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuRctReceivedFromCarrierSegment, "segment");

            CargoImpFsaFsuRctReceivedFromCarrierSegment rctSegment = (CargoImpFsaFsuRctReceivedFromCarrierSegment) segment;
            return new FsuStatusDetailsObject
                       {
                           Code = "RCT",
                           Description = GetDescription(rctSegment)
                       };
        }

        private string GetDescription(CargoImpFsaFsuRctReceivedFromCarrierSegment segment)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Received from {0} at {1} on {2} {3}{4}{5}.",
                segment.CarrierCode, segment.AirportOfTransfer, segment.DateTime.Day, segment.DateTime.Month,
				string.IsNullOrEmpty(segment.DateTime.Time) ? string.Empty : string.Format(" at {0}", segment.DateTime.Time),
				(!string.IsNullOrEmpty(segment.ReceivingCarrier) && !string.IsNullOrEmpty(segment.ReceivingName)) ? string.Format(" by {0} {1}", segment.ReceivingCarrier, segment.ReceivingName) : string.Empty);
            
            return sb.ToString();
        }
    }
}
