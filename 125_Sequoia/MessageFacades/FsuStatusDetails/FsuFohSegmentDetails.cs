using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/FOH segment.
    /// </summary>
    public class FsuFohSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuFohStatusDetailSegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuFohStatusDetailSegment, "segment");

            var fohSegment = (CargoImpFsaFsuFohStatusDetailSegment)segment;
            
            return new FsuStatusDetailsObject
            {
                Code = "FOH",
                Description = GetDescription(fohSegment)
            };
        }

        private string GetDescription(CargoImpFsaFsuFohStatusDetailSegment segment)
        {
            // Consignment received from... at ..on hand pending “ready for carriage” determination at...on.. "

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Consignment {0}on hand pending 'ready for carriage' determination at {1} on {2} {3}{4}.",
				string.IsNullOrEmpty(segment.ReceivedFromName) ? string.Empty : string.Format("received from {0} ", segment.ReceivedFromName),
                segment.ReceiptAirportCode, segment.MovementDate.Day, segment.MovementDate.Month,
				string.IsNullOrEmpty(segment.MovementDate.Time) ? string.Empty : string.Format(" at {0}", segment.MovementDate.Time));

            if (!string.IsNullOrEmpty(segment.VolumeAmount) && !string.IsNullOrEmpty(segment.VolumeCode))
            {
                sb.AppendFormat(" Volume {0} {1}.", segment.VolumeAmount, segment.VolumeCode);
            }

            if (!string.IsNullOrEmpty(segment.DensityGroup))
            {
                sb.AppendFormat(" Density group {0}.", segment.DensityGroup);
            }

            return sb.ToString();
        }
    }
}
