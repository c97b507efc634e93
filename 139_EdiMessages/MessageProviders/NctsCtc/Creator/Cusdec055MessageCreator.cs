/*
 * Builds a directory 96B CUSDEC message from the GuaranteeNotValid part of an NCTS CTC response.
 * After the header, Create adds the principal party and the departure customs office place. Then,
 * for each guarantee, it adds an "ABK" reference with a nested supplementary reference, whose PCI
 * free text carries the reason code, the reason and its language.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    /// <summary>
    /// Creator for CUSDEC055 messages
    /// </summary>
    public class Cusdec055MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Creates an EDI message for the <paramref name="nctsCtcMessage" />
        /// </summary>
        /// <param name="nctsCtcMessage">the NCTS CTC response containing the raw data needed to create the message</param>
        /// <returns>an EDI message implementing the IEDIMessage interface</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            // As in the write-off creator, the nested initializer fills the BeginningOfMessage
            // instance that the constructor provides rather than creating a new one.
            var cusdecMessage = new Cusdec055Message(new EdiCharacterSetB())
            {
                Directory = "96B",
                MessageType = "CUSDEC",
                AssociationAssignedCode = nctsCtcMessage.Message.MessageName,
                BeginningOfMessage =
                {
                    DocumentReferenceNumber = nctsCtcMessage.Message.MovementReferenceNumber
                }
            };
            
            // Principal is read unchecked and must be present. Unlike the write-off and
            // control-decision creators, no holder identifier goes into PartyNameLine2 here.
            var principalSegment = cusdecMessage.AddParty();
            principalSegment.CodeListQualifier = "AF";
            principalSegment.PartyNameLine1 = nctsCtcMessage.Message.GuaranteeNotValid.Principal.Name;
            principalSegment.StreetAndNumberLine1 = nctsCtcMessage.Message.GuaranteeNotValid.Principal.Street;
            principalSegment.Postcode = nctsCtcMessage.Message.GuaranteeNotValid.Principal.PostCode;
            principalSegment.CityName = nctsCtcMessage.Message.GuaranteeNotValid.Principal.City;
            principalSegment.PartyIdentification = nctsCtcMessage.Message.GuaranteeNotValid.Principal.TradersIdentityNumber;
            principalSegment.CountryCode = nctsCtcMessage.Message.GuaranteeNotValid.Principal.Country;
            principalSegment.CountrySubEntityIdentification = nctsCtcMessage.Message.GuaranteeNotValid.Principal.AddressLanguage;

            var customsOfficeSegment = cusdecMessage.AddPlace();
            customsOfficeSegment.LocationQualifier = "118";
            customsOfficeSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.GuaranteeNotValid.DepartureCustomsOffice;

            // An empty Guarantees collection yields no reference segments at all. Each guarantee
            // adds its own reference, so a repeated guarantee appears twice.
            foreach (var guarantee in nctsCtcMessage.Message.GuaranteeNotValid.Guarantees)
            {
                var guaranteeRef = cusdecMessage.AddReference("ABK", guarantee.GuaranteeReference);
                var packageDescription = guaranteeRef.AddSupplementaryReference();

                // The guarantee reference is written twice: once as the reference number above and
                // once as the package identification of this supplementary reference.
                packageDescription.Qualifier = "1";
                packageDescription.IdentificationTypeOfPackages1 = guarantee.GuaranteeReference;
                var freeText = packageDescription.AddNewPciSegment().AddFreeText();

                freeText.SubjectQualifier = "AUT";
                freeText.TextIdentification = guarantee.ReasonCode;

                // The reason code above is always set. The reason text and its language are added
                // only when Reason is non-empty.
                if (!string.IsNullOrEmpty(guarantee.Reason))
                {
                    // A reason of up to 35 characters fills one free-text line. A longer one is
                    // cut at 35: a 50-character reason becomes a 35-character line and a
                    // 15-character line. The second line takes all the remaining text with no
                    // further cap.
                    if (guarantee.Reason.Length <= 35)
                    {
                        freeText.AddFreeText(guarantee.Reason);
                    }
                    else
                    {
                        freeText.AddFreeText(guarantee.Reason.Substring(0, 35));
                        freeText.AddFreeText(guarantee.Reason.Substring(35));
                    }

                    freeText.Language = guarantee.ReasonLanguage;
                }
            }

            return cusdecMessage;
        }
    }
}
