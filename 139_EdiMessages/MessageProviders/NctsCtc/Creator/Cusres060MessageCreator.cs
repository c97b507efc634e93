/*
 * Builds a directory 96B CUSRES message for a control decision from the ControlDecision part of an
 * NCTS CTC response. The message holds a BGM with the movement reference number, a notification
 * date, the principal as a party and the departure customs office as a location.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

    /// <summary>
    /// Creator for Cusres060 messages
    /// </summary>
    public class Cusres060MessageCreator : INctsCtcEdiResponseCreator
    {
        private const string MrnAllocatedMessageFunctionCode = "11";

        /// <summary>
        /// Creates an EDI message for the <paramref name="nctsCtcMessage" />
        /// </summary>
        /// <param name="nctsCtcMessage">the NCTS CTC response containing the raw data needed to create the message</param>
        /// <returns>an EDI message implementing the IEDIMessage interface</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            var cusresMessage = new Cusres96BMessage(new EdiCharacterSetB()) { MessageType = "CUSRES", AssociationAssignedCode = nctsCtcMessage.Message.MessageName, Directory = "96B" };

            var bgmSegment = cusresMessage.AddBgmSegment();
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;
            bgmSegment.MessageFunctionCode = MrnAllocatedMessageFunctionCode;

            // The date segment is always added with its qualifier. The null-conditional call
            // leaves the period null when ControlNotificationDate has no value; otherwise it
            // writes eight digits from year to day.
            var dtmSegment = cusresMessage.AddDateTimeDetails();
            dtmSegment.DateTimeQualifier = "184";
            dtmSegment.DateTimePeriod = nctsCtcMessage.Message.ControlDecision.ControlNotificationDate?.ToString("yyyyMMdd");

            // The principal fills the party segment as in the write-off CUSDEC creator, including
            // the holder identifier in the second name line. Unlike that creator, no address
            // language is set here. Principal must be present, since it is read unchecked.
            var nadSegment = cusresMessage.AddNameAndAddressDetail();
            nadSegment.CodeListQualifier = "AF";
            nadSegment.PartyIdentification = nctsCtcMessage.Message.ControlDecision.Principal.TradersIdentityNumber;
            nadSegment.PartyNameLine1 = nctsCtcMessage.Message.ControlDecision.Principal.Name;
            nadSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.ControlDecision.Principal.Street;
            nadSegment.CityName = nctsCtcMessage.Message.ControlDecision.Principal.City;
            nadSegment.Postcode = nctsCtcMessage.Message.ControlDecision.Principal.PostCode;
            nadSegment.CountryCode = nctsCtcMessage.Message.ControlDecision.Principal.Country;
            nadSegment.PartyNameLine2 = nctsCtcMessage.Message.ControlDecision.HolderIdentifier;

            // Only PlaceIdentification is assigned, so the new location segment must already hold
            // a LocationIdentification object.
            var locSegment = cusresMessage.AddLocationDetail();
            locSegment.LocationQualifier = "118";
            locSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ControlDecision.DepartureCustomsOffice;

            return cusresMessage;
        }
    }
}
