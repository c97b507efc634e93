/*
 * Builds a directory 96B CUSRES message for released goods from the GoodsReleased part of an NCTS
 * CTC response. The message holds a BGM with the movement reference number, a release date, the
 * destination as a party and the presentation office as a location.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

    /// <summary>
    /// Creator for CUSRES025 messages
    /// </summary>
    public class Cusres025MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// The same BGM function code is used by the control-decision creator. It is kept as text
        /// so it is written exactly as given.
        /// </summary>
        private const string MrnAllocatedMessageFunctionCode = "11";

        /// <summary>
        /// Creates an EDI message for the <paramref name="nctsCtcMessage" />
        /// </summary>
        /// <param name="nctsCtcMessage">the NCTS CTC response containing the raw data needed to create the message</param>
        /// <returns>an EDI message implementing the IEDIMessage interface</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            var cusresMessage = new Cusres96BMessage(new EdiCharacterSetB()) { Directory = "96B", MessageType = "CUSRES", AssociationAssignedCode = nctsCtcMessage.Message.MessageName };
            var bgmSegment = cusresMessage.AddBgmSegment();
            bgmSegment.MessageFunctionCode = MrnAllocatedMessageFunctionCode;
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;

            // The date segment is added even when there is no release date; it then has neither
            // qualifier nor period set. When set, the date is eight digits from year to day, with
            // no time part.
            var dtmSegment = cusresMessage.AddDateTimeDetails();
            if (nctsCtcMessage.Message.GoodsReleased.ReleaseDate.HasValue)
            {
                dtmSegment.DateTimeQualifier = "261";
                var releaseDate = nctsCtcMessage.Message.GoodsReleased.ReleaseDate.Value.ToString("yyyyMMdd");
                dtmSegment.DateTimePeriod = releaseDate;
            }

            // Destination is read unchecked, so GoodsReleased must always carry one. Its fields,
            // including the address language, map onto a name-and-address segment qualified "CPD".
            var nadSegment = cusresMessage.AddNameAndAddressDetail();
            nadSegment.CodeListQualifier = "CPD";
            nadSegment.PartyIdentification = nctsCtcMessage.Message.GoodsReleased.Destination.TradersIdentityNumber;
            nadSegment.PartyNameLine1 = nctsCtcMessage.Message.GoodsReleased.Destination.Name;
            nadSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.GoodsReleased.Destination.Street;
            nadSegment.CityName = nctsCtcMessage.Message.GoodsReleased.Destination.City;
            nadSegment.Postcode = nctsCtcMessage.Message.GoodsReleased.Destination.PostCode;
            nadSegment.CountryCode = nctsCtcMessage.Message.GoodsReleased.Destination.Country;
            nadSegment.CountrySubEntityIdentification = nctsCtcMessage.Message.GoodsReleased.Destination.AddressLanguage;

            // Only PlaceIdentification is assigned, so the new location segment must already hold
            // a LocationIdentification object.
            var locSegment = cusresMessage.AddLocationDetail();
            locSegment.LocationQualifier = "22";
            locSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.GoodsReleased.PresentationOffice;

            return cusresMessage;
        }
    }
}
