/*
 * Turns an NctsCtcResponseMessage carrying positive-acknowledgement data into a Directory 96B
 * CUSRES message that uses character set B. It follows the MRN-allocated creator's steps, but it
 * adds no DTM segment, leaves the BGM segment unfilled and reads the principal, holder and office
 * from PositiveAcknowledgement. Interchange fields are left for the caller, because MessageBuild
 * refuses to build without them.
 */
namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator {
    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

    /// <summary>
    /// Cusres928MessageCreator is used to create the edi message for the Status Indications 049
    /// for Positive Acknowledgement in NCT/CTC Operational mode
    /// </summary>
    public class Cusres928MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Create the Status Indication Edi Message for Status Indications 049
        /// positive acknowledgement.
        /// </summary>
        /// <param name="nctsCtcMessage">NctsCtcResponseMessage object.</param>
        /// <returns>Instance to <see cref="IEdiMessage"/>.</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            // Header values are assigned after construction here; this works because the base
            // constructor creates the UNH segment that these setters write to.
            Cusres96BMessage cusres = new Cusres96BMessage(new EdiCharacterSetB());
            // The returned BGM segment is discarded, so its function code and document number stay
            // at their initial values.
            cusres.AddBgmSegment();
            cusres.Directory = "96B";
            cusres.MessageType = "CUSRES";
            cusres.AssociationAssignedCode = nctsCtcMessage.Message.MessageName;

            Directory96BRffSegment rffSegment = cusres.AddReferenceDetail();
            rffSegment.ReferenceQualifier = "ABE";
            rffSegment.ReferenceNumber = nctsCtcMessage.Message.LocalReferenceNumber;

            Directory96BNadSegment nadSegment = cusres.AddNameAndAddressDetail();
            nadSegment.CodeListQualifier = "AF";
            nadSegment.PartyIdentification = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.TradersIdentityNumber;
            nadSegment.PartyNameLine1 = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.Name;
            nadSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.Street;
            nadSegment.CityName = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.City;
            nadSegment.Postcode = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.PostCode;
            nadSegment.CountryCode = nctsCtcMessage.Message.PositiveAcknowledgement.Principal.Country;
            // As in the MRN-allocated response, the holder identifier fills the second party-name
            // line.
            nadSegment.PartyNameLine2 = nctsCtcMessage.Message.PositiveAcknowledgement.HolderIdentifier;

            Directory96BLocSegment locSegment = cusres.AddLocationDetail();
            locSegment.LocationQualifier = "118";
            // LOC qualifier 118 is paired with the departure customs office, the same pairing the
            // MRN-allocated creator uses.
            locSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.PositiveAcknowledgement.DepartureCustomsOffice;

            return cusres;
        }
    }
}
