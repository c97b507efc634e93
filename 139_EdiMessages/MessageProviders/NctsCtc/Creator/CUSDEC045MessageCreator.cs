/*
 * Builds a directory 96B CUSDEC message from the write-off notification in an NCTS CTC response.
 * The association code in the header comes from the message name, and the document reference comes
 * from the movement reference number. Create then adds an optional date, the principal as a party,
 * the departure customs office as a place and, when present, a guarantor as a second party. Each
 * call works only on the message it creates and returns.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    /// <summary>
    /// Creator for CUSDEC045 messages
    /// </summary>
    public class Cusdec045MessageCreator : INctsCtcEdiResponseCreator
    {  
        /// <summary>
        /// Creates an EDI message for the <paramref name="nctsCtcMessage" />
        /// </summary>
        /// <param name="nctsCtcMessage">the NCTS CTC response containing the raw data needed to create the message</param>
        /// <returns>an EDI message implementing the IEDIMessage interface</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {        
            // The nested initializer under BeginningOfMessage sets DocumentReferenceNumber on the
            // instance the new Cusdec045Message already holds. It does not create that instance,
            // so BeginningOfMessage must be non-null straight after construction.
            var cusdecMessage = new Cusdec045Message(new EdiCharacterSetB())
            {
                Directory = "96B",
                MessageType = "CUSDEC",
                AssociationAssignedCode = nctsCtcMessage.Message.MessageName,
                BeginningOfMessage =
                {
                    DocumentReferenceNumber = nctsCtcMessage.Message.MovementReferenceNumber
                }
            };

            // WriteOffDate is nullable, so the date entry is added only when it has a value. The
            // cast to DateTime on the next line relies on this check.
            if (nctsCtcMessage.Message.WriteOffNotification.WriteOffDate != null)
            {
                cusdecMessage.AddDate("204", (DateTime)nctsCtcMessage.Message.WriteOffNotification.WriteOffDate);
            }

            // Principal is read without a null check, so every write-off notification must carry
            // one. Its fields map onto the party segment qualified "AF".
            var principalSegment = cusdecMessage.AddParty();
            principalSegment.CodeListQualifier = "AF";
            principalSegment.PartyIdentification = nctsCtcMessage.Message.WriteOffNotification.Principal.TradersIdentityNumber;
            principalSegment.PartyNameLine1 = nctsCtcMessage.Message.WriteOffNotification.Principal.Name;
            principalSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.WriteOffNotification.Principal.Street;
            principalSegment.CityName = nctsCtcMessage.Message.WriteOffNotification.Principal.City;
            principalSegment.Postcode = nctsCtcMessage.Message.WriteOffNotification.Principal.PostCode;
            principalSegment.CountryCode = nctsCtcMessage.Message.WriteOffNotification.Principal.Country;
            // The second name line holds the notification's holder identifier, not a further part
            // of the principal's name.
            principalSegment.PartyNameLine2 = nctsCtcMessage.Message.WriteOffNotification.HolderIdentifier;
            principalSegment.CountrySubEntityIdentification = nctsCtcMessage.Message.WriteOffNotification.Principal.AddressLanguage;

            // Only PlaceIdentification is assigned, so the segment returned by AddPlace must
            // already hold a LocationIdentification object.
            var customsOfficeSegment = cusdecMessage.AddPlace();
            customsOfficeSegment.LocationQualifier = "118";
            customsOfficeSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.WriteOffNotification.DepartureCustomsOffice;

            // The guarantor is optional. Without one, no second party is added and the message
            // carries only the "AF" party. Unlike the principal, the guarantor gets no second name
            // line.
            if (nctsCtcMessage.Message.WriteOffNotification.Guarantor != null)
            {
                var guarantorSegment = cusdecMessage.AddParty();
                guarantorSegment.CodeListQualifier = "SX";
                guarantorSegment.PartyIdentification = nctsCtcMessage.Message.WriteOffNotification.Guarantor.TradersIdentityNumber;
                guarantorSegment.PartyNameLine1 = nctsCtcMessage.Message.WriteOffNotification.Guarantor.Name;
                guarantorSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.WriteOffNotification.Guarantor.Street;
                guarantorSegment.CityName = nctsCtcMessage.Message.WriteOffNotification.Guarantor.City;
                guarantorSegment.Postcode = nctsCtcMessage.Message.WriteOffNotification.Guarantor.PostCode;
                guarantorSegment.CountryCode = nctsCtcMessage.Message.WriteOffNotification.Guarantor.Country;
                guarantorSegment.CountrySubEntityIdentification = nctsCtcMessage.Message.WriteOffNotification.Guarantor.AddressLanguage;
            }

            return cusdecMessage;
        }
    }
}
