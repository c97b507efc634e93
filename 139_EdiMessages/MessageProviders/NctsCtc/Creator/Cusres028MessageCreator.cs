/*
 * Turns an NctsCtcResponseMessage carrying MRN-allocated data into a Directory 96B CUSRES message
 * that uses character set B. Create fills the UNH-level header, then adds BGM, RFF, DTM, NAD and
 * LOC segments and copies values from nctsCtcMessage.Message and its MrnAllocated part into each
 * one. Interchange fields such as MessageId, SenderAddress and RecipientAddress are left unset, so
 * MessageBuild in EdiMessageBase throws until the caller supplies them.
 */
namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator {
    using System.Globalization;

    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

    /// <summary>
    /// Cusres028MessageCreator is used to create the edi message for the Status Indications 020
    /// for MRN Allocated in NCT/CTC Operational mode
    /// </summary>
    public class Cusres028MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// BGM message function code for the MRN-allocated response; the positive-acknowledgement
        /// creator adds a BGM segment but sets no code at all.
        /// </summary>
        private const string MrnAllocatedMessageFunctionCode = "11";

        /// <summary>
        /// Create the Status Indication Edi Message for Status Indications 020
        /// MRN allocated.
        /// </summary>
        /// <param name="nctsCtcMessage">NctsCtcResponseMessage object.</param>
        /// <returns>Instance to <see cref="IEdiMessage"/>.</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            // Directory, MessageType and AssociationAssignedCode forward to the UNH segment, which
            // the base constructor has already created, so setting them in the object initializer
            // works.
            Cusres96BMessage cusres = new Cusres96BMessage(new EdiCharacterSetB())
                {
                    Directory = "96B",
                    MessageType = "CUSRES",
                    AssociationAssignedCode
                        = nctsCtcMessage.Message.MessageName
                };
            Cusres96BBgmSegment bgmSegment = cusres.AddBgmSegment();
            bgmSegment.MessageFunctionCode = MrnAllocatedMessageFunctionCode;
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;

            Directory96BRffSegment rffSegment = cusres.AddReferenceDetail();
            rffSegment.ReferenceQualifier = "ABE";
            rffSegment.ReferenceNumber = nctsCtcMessage.Message.LocalReferenceNumber;

            // The DTM segment is added even when there is no acceptance date; in that case it
            // keeps its initial qualifier and period.
            Directory96BDtmSegment dtmSegment = cusres.AddDateTimeDetails();

            // 148 AAD - MRN Allocated
            if (nctsCtcMessage.Message.MrnAllocated.AcceptanceDate.HasValue)
            {
                dtmSegment.DateTimeQualifier = "148";
                // Formatting with the invariant culture keeps the date text independent of the
                // server's regional settings.
                string aad =
                    nctsCtcMessage.Message.MrnAllocated.AcceptanceDate.Value
                                  .ToString(CultureInfo.InvariantCulture);
                dtmSegment.DateTimePeriod = aad;
            }

            Directory96BNadSegment nadSegment = cusres.AddNameAndAddressDetail();
            nadSegment.CodeListQualifier = "AF";
            nadSegment.PartyIdentification = nctsCtcMessage.Message.MrnAllocated.Principal.TradersIdentityNumber;
            nadSegment.PartyNameLine1 = nctsCtcMessage.Message.MrnAllocated.Principal.Name;
            nadSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.MrnAllocated.Principal.Street;
            nadSegment.CityName = nctsCtcMessage.Message.MrnAllocated.Principal.City;
            nadSegment.Postcode = nctsCtcMessage.Message.MrnAllocated.Principal.PostCode;
            nadSegment.CountryCode = nctsCtcMessage.Message.MrnAllocated.Principal.Country;
            // The holder identifier goes into the second party-name line rather than a separate
            // field.
            nadSegment.PartyNameLine2 = nctsCtcMessage.Message.MrnAllocated.HolderIdentifier;

            Directory96BLocSegment locSegment = cusres.AddLocationDetail();
            locSegment.LocationQualifier = "118";
            locSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.MrnAllocated.DepartureCustomsOffice;

            return cusres;
        }
    }
}
