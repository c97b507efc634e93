/*
 * Builds the TRM status details for a manifested or transferred CargoImp FSU segment: a fixed code
 * and one sentence naming the carrier and transfer airport.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    public class FsuTrmSegmentDetails : IFsuStatusDetails
    {
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // The as cast yields null for a null or differently typed segment, so the guard
            // catches both before Populate receives a second cast.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuTrmManifestedAndOrTransferredSegment, "segment");

            var detailsObject = new FsuStatusDetailsObject{Code = "TRM"};

            Populate(detailsObject, segment as CargoImpFsaFsuTrmManifestedAndOrTransferredSegment);

            return detailsObject;
        }

        private void Populate(FsuStatusDetailsObject detailsObject, CargoImpFsaFsuTrmManifestedAndOrTransferredSegment segment)
        {
            // No field is checked, so empty carrier or airport values appear as blanks in the
            // sentence.
            detailsObject.Description = string.Format("Consignment to be transferred to {0} at {1}.", segment.CarrierCode, segment.AirportOfTransfer);
        }
    }
}
