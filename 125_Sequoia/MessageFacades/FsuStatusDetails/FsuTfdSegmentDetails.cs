/*
 * Builds the TFD status details for a transferred-carrier CargoImp FSU segment. It pairs the fixed
 * code with a sentence naming the receiving carrier, airport, day, month and optional time,
 * followed by optional transfer-from and reference sentences.
 */
using System;
using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    public class FsuTfdSegmentDetails : IFsuStatusDetails
    {
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // The as cast yields null for a null or differently typed segment, so the guard
            // catches both.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuTfdTransferredCarrierSegment, "segment");
            var typedSegment = (CargoImpFsaFsuTfdTransferredCarrierSegment)segment;

            var detailsObject = new FsuStatusDetailsObject {Code = "TFD"};

            // Without a date the description stays null, since GetDescription reads day and month
            // from it.
            if (typedSegment.DateTime == null)
            {
                return detailsObject;
            }

            detailsObject.Description = GetDescription(typedSegment);

            return detailsObject;
        }

        private string GetDescription(CargoImpFsaFsuTfdTransferredCarrierSegment segment)
        {
            var description = new StringBuilder();

            // The time is added with a leading " at " only when present; for carrier XX at LHR
            // with no time, the sentence ends with day and month and a full stop.
            description.AppendFormat("Transferred to {0} at {1} on {2} {3}{4}.",
                                     segment.CarrierCode,
                                     segment.AirportOfTransfer,
                                     segment.DateTime.Day,
                                     segment.DateTime.Month,
                                     string.IsNullOrEmpty(segment.DateTime.Time) 
                                     ? string.Empty 
                                     : string.Format(" at {0}", segment.DateTime.Time));

            // The transfer-from sentence needs both carrier and name.
            if (!string.IsNullOrEmpty(segment.TransferredFromCarrier) && !string.IsNullOrEmpty(segment.TransferredFromName))
            {
                description.AppendFormat(" Transferred from {0} {1}.", segment.TransferredFromCarrier, segment.TransferredFromName);
            }

            if (!string.IsNullOrEmpty(segment.TransferReference))
            {
                description.AppendFormat(" Transfer reference {0}.", segment.TransferReference);
            }

            return description.ToString();
        }
    }
}
