/*
 * Builds an EDIFACT directory 96B CUSDEC message (a Cusdec043Message) from an NCTS
 * unloading-permission response. Create sets the fixed header fields and then runs the helpers in
 * a fixed order: header data (dates, countries, transport, indicator, totals, gross mass), then
 * the header parties, the departure office, the seals and finally the items. Every helper appends
 * segments to the same message through its Add methods. Items and most nested collections are
 * sorted, by ItemNumber or Order, before they are mapped. Numeric values are formatted with the
 * invariant culture, so decimals always use a dot.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    public class Cusdec043MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Each read creates a new EdiCharacterSetB, so the message constructor, the date generator
        /// and the IS1 separator lookups each get their own instance; the class keeps no state
        /// between calls.
        /// </summary>
        private EdiCharacterSetB EdiCharacterSetB
        {
            get { return new EdiCharacterSetB(); }
        }

        /// <summary>
        /// nctsCtcMessage, its Message, UnloadingPermission and Declaration, and Declaration.Items
        /// must all be non-null, because the helpers dereference them without guards.
        /// </summary>
        public IEdiMessage Create(
                
            NctsCtcResponseMessage nctsCtcMessage)
        {
            var message = new Cusdec043Message(EdiCharacterSetB);
            message.Directory = "96B";
            message.MessageType = "CUSDEC";
            message.AssociationAssignedCode = nctsCtcMessage.Message.MessageName;

            // Header mapping runs before PopulateOffices, so the dispatch and destination country
            // places are added before the departure office place.
            MapSimpleHeaderProperties(
                to: message,
                from: nctsCtcMessage); 
            
            PopulateTraders(
                messageToPopulate: message,
                nctsCtcMessage: nctsCtcMessage);

            PopulateOffices(
                messageToPopulate: message,
                nctsCtcMessage: nctsCtcMessage);

            PopulateSealsInfo(
                messageToPopulate: message,
                nctsCtcMessage: nctsCtcMessage);

            PopulateItems(
                to: message,
                from: nctsCtcMessage);

            return message;
        }

        private void MapSimpleHeaderProperties(
            Cusdec043Message to,
            NctsCtcResponseMessage from)
        {
            // The generated string holds the date and the time joined by the character set's IS1
            // separator. It is split at the first occurrence of that separator, which must be
            // present: otherwise IndexOf returns -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            var messageDateAndtime = EdiMessageBase.GenerateDateTimeString(EdiCharacterSetB);

            to.Unb.MessageDate = messageDateAndtime.Substring(0, messageDateAndtime.IndexOf(EdiCharacterSetB.IS1));
            // The + 1 skips the separator itself, so the time part holds everything after it.
            to.Unb.MessageTime = messageDateAndtime.Substring(messageDateAndtime.IndexOf(EdiCharacterSetB.IS1) + 1);

            to.BeginningOfMessage.DocumentReferenceNumber = from.Message.MovementReferenceNumber;
            // Unlike the country checks below, this line uses no null-conditional operators, so
            // UnloadingPermission and Declaration must already be set here.
            to.BeginningOfMessage.TypeOfDeclaration = from.Message.UnloadingPermission.Declaration.DeclarationType;

            // A country place is added only when the country is non-empty: 36 for the destination
            // country and 35 for the dispatch country, the same qualifiers the item-level country
            // setters use.
            if (!string.IsNullOrEmpty(from.Message.UnloadingPermission?.Declaration?.DestinationCountry))
            {
                var destinationCountry = to.AddPlace();
                destinationCountry.LocationQualifier = "36";
                destinationCountry.LocationIdentification.PlaceIdentification = from.Message.UnloadingPermission.Declaration.DestinationCountry;
            }

            if (!string.IsNullOrEmpty(from.Message.UnloadingPermission?.Declaration?.DispatchCountry))
            {
                // The variable name is reused from the block above, but here it holds the dispatch
                // country, with qualifier 35.
                var destinationCountry = to.AddPlace();
                destinationCountry.LocationQualifier = "35";
                destinationCountry.LocationIdentification.PlaceIdentification = from.Message.UnloadingPermission.Declaration.DispatchCountry;
            }

            MapDispatchTransport(
                to: to,
                from: from);

            // Containerised is a nullable flag: null adds no indicator at all, true adds "1" and
            // false adds "0", under qualifier 109.
            if (from.Message.UnloadingPermission.Declaration.Containerised.HasValue)
            {
                to.AddIndicator(
                    qualifier: "109",
                    indicator: from.Message.UnloadingPermission.Declaration.Containerised.Value ? "1" : "0");
            }

            if (from.Message.UnloadingPermission.AcceptanceDate.HasValue)
            {
                // An acceptance date becomes an eight-digit year, month and day string with no
                // separators; without a date, no date segment is added.
                var acceptationDate = from.Message.UnloadingPermission.AcceptanceDate.Value.ToString(
                    format: "yyyyMMdd");

                to.AddDate(
                    qualifier: "148",
                    date: acceptationDate);
            }

            // The item count is always added, so an empty Items list still yields a qualifier 5
            // total of "0". For example, three items give "3".
            to.AddTotal(
                qualifier: "5", 
                totalValue: from.Message.UnloadingPermission.Declaration.Items.Count.ToString(CultureInfo.InvariantCulture));

            // The package total (qualifier 11) is added only when TotalNumberOfPackages has a
            // value, so the segment is absent rather than zero.
            if (from.Message.UnloadingPermission.Declaration.TotalNumberOfPackages.HasValue)
            {
                to.AddTotal(
                    qualifier: "11",
                    totalValue: from.Message.UnloadingPermission.Declaration.TotalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture));
            }

            // The "f3" format always gives three decimals, for example 1234.5 becomes "1234.500".
            // A missing mass becomes an empty string, but the AAD qualifier on the next line is
            // still set.
            to.TotalGrossMass.TotalMass = from.Message.UnloadingPermission.Declaration.TotalGrossMass.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:f3}", from.Message.UnloadingPermission.Declaration.TotalGrossMass.Value) : string.Empty;
            to.TotalGrossMass.WeightQualifier = "AAD";
        }

        /// <summary>
        /// Adds up to four header parties in this order: principal (AF), consignor (CZ), consignee
        /// (CN) and destination party (CPD). Only the principal gets the holder identity. These
        /// null checks repeat the guard inside MapHeaderParty, so a null party adds no segment
        /// either way.
        /// </summary>
        private void PopulateTraders(
            Cusdec043Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.UnloadingPermission.Declaration.Principal != null)
            {
                MapHeaderParty(
                    messageToPopulate: messageToPopulate,
                    party: nctsCtcMessage.Message.UnloadingPermission.Declaration.Principal,
                    qualifier: "AF",
                    holderIdentity: nctsCtcMessage.Message.UnloadingPermission.Declaration.HolderIdentity);
            }

            if (nctsCtcMessage.Message.UnloadingPermission.Declaration.Consignor != null)
            {
                MapHeaderParty(
                    messageToPopulate: messageToPopulate,
                    party: nctsCtcMessage.Message.UnloadingPermission.Declaration.Consignor,
                    qualifier: "CZ",
                    holderIdentity: string.Empty);
            }

            if (nctsCtcMessage.Message.UnloadingPermission.Declaration.Consignee != null)
            {

                MapHeaderParty(
                    messageToPopulate: messageToPopulate,
                    party: nctsCtcMessage.Message.UnloadingPermission.Declaration.Consignee,
                    qualifier: "CN",
                    holderIdentity: string.Empty);
            }

            if (nctsCtcMessage.Message.UnloadingPermission.DestinationParty != null)
            {

                MapHeaderParty(
                    messageToPopulate: messageToPopulate,
                    party: nctsCtcMessage.Message.UnloadingPermission.DestinationParty,
                    qualifier: "CPD",
                    holderIdentity: string.Empty);
            }
        }

        /// <summary>
        /// Copies the party's name, address, identity number and address language into a new header
        /// party segment. AddressLanguage goes into CountrySubEntityIdentification. The holder
        /// identity goes into the second name line only when it is non-empty, so passing
        /// string.Empty leaves that line unset.
        /// </summary>
        private void MapHeaderParty(
            Cusdec043Message messageToPopulate,
            NctsMessageNotificationInternalParty party,
            string qualifier,
            string holderIdentity)
        {
            if (party == null)
            {
                return;
            }

            var principalParty = messageToPopulate.AddParty();
            principalParty.PartyQualifier = qualifier;
            principalParty.PartyNameLine1 = party.Name;
            principalParty.StreetAndNumberLine1 = party.Street;
            principalParty.CityName = party.City;
            principalParty.Postcode = party.PostCode;
            principalParty.CountryCode = party.Country;
            principalParty.PartyIdentification = party.TradersIdentityNumber;
            principalParty.CountrySubEntityIdentification = party.AddressLanguage;

            if (!string.IsNullOrEmpty(holderIdentity))
            {
                principalParty.PartyNameLine2 = holderIdentity;
            }
        }

        /// <summary>
        /// The departure office place (qualifier 118) is added unconditionally, even when
        /// DepartureOffice is null or empty.
        /// </summary>
        private void PopulateOffices(
            Cusdec043Message messageToPopulate,
            NctsCtcResponseMessage nctsCtcMessage)
        {
            var officeOfDepature = messageToPopulate.AddPlace();
            officeOfDepature.LocationQualifier = "118";
            officeOfDepature.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.UnloadingPermission.Declaration.DepartureOffice;
        }

        /// <summary>
        /// A null or empty seal list adds neither a total nor any seals. Otherwise the qualifier 16
        /// total holds the seal count, for example "2" for two seals, followed by one seal entry
        /// per element in Order order.
        /// </summary>
        private void PopulateSealsInfo(
            Cusdec043Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.UnloadingPermission.Declaration.Seals != null &&
                nctsCtcMessage.Message.UnloadingPermission.Declaration.Seals.Any())
            {
                messageToPopulate.AddTotal("16", nctsCtcMessage.Message.UnloadingPermission.Declaration.Seals.Count.ToString(CultureInfo.InvariantCulture));

                foreach (var responseDeclarationSeal in nctsCtcMessage
                    .Message
                    .UnloadingPermission
                    .Declaration
                    .Seals
                    .OrderBy(x => x.Order))
                {
                    messageToPopulate.AddSeal(
                        sealNumber: responseDeclarationSeal.Number,
                        language: responseDeclarationSeal.Language);
                }
            }
        }

        /// <summary>
        /// OrderBy is a stable sort, so items with equal ItemNumber keep their input order. Each
        /// item is mapped into its own item segment through MapItem.
        /// </summary>
        private void PopulateItems(
            Cusdec043Message to, 
            NctsCtcResponseMessage from)
        {
            foreach (var declarationItem in from
                .Message
                .UnloadingPermission
                .Declaration
                .Items
                .OrderBy(x => x.ItemNumber))
            {
                MapItem(
                    from: declarationItem,
                    to: to);
            }
        }

        /// <summary>
        /// Creates one item segment and fills it in this order: identification, description,
        /// masses, countries, produced documents, special mentions, item consignor and consignee,
        /// containers, packages and sensitive-goods codes.
        /// </summary>
        private void MapItem(
            NctsMessageNotificationInternalDeclarationItem from,
            Cusdec043Message to)
        {
            var itemToAdd = to.AddItem();
            itemToAdd.ItemNumber = from.ItemNumber.ToString();
            itemToAdd.CommodityCode = from.CommodityCode;
            itemToAdd.TypeOfDeclaration = from.DeclarationType;

            MapGoodsDescription(
                from: from,
                itemToAdd: itemToAdd);

            // The masses are optional. Gross mass uses qualifier AAB and net mass uses AAA, and
            // both get three decimals.
            if (from.GrossMass.HasValue)
            {
                MapGrossWeight(
                    weightValue: from.GrossMass.Value,
                    itemToAdd: itemToAdd);
            }

            if (from.NetMass.HasValue)
            {
                MapNetMass(
                    weightValue: from.NetMass.Value,
                    itemToAdd: itemToAdd);
            }

            SetCountryOfDispatch(
                fromCountry: from.DispatchCountry,
                item: itemToAdd);

            SetCountryOfDestination(
                fromCountry: from.DestinationCountry,
                item: itemToAdd);

            MapProducedDocuments(
                declarationItemProducedDocuments: from.ProducedDocuments,
                itemToAdd: itemToAdd);

            MapSpecialMentions(
                fromSpecialMentions: from.SpecialMentions,
                itemToAdd: itemToAdd);

            MapItemParty(
                partyQualifier: "CZ",
                mapPartyFrom: from.Consignor,
                itemToAdd: itemToAdd);

            MapItemParty(
                partyQualifier: "CN",
                mapPartyFrom: from.Consignee,
                itemToAdd: itemToAdd);

            MapContainers(
                fromContainers: from.Containers,
                itemToAdd: itemToAdd);

            MapPackages(
                fromPackages: from.Packages,
                itemToAdd: itemToAdd);

            MapSgiCodes(
                fromSensitiveGoods: from.SensitiveGoods,
                itemToAdd: itemToAdd);
        }

        /// <summary>
        /// Entries without a Quantity are skipped entirely, so their code is not written either.
        /// Unlike the other collections, this one is mapped in list order without sorting. For
        /// example, a quantity of 2.5 is written as "2.500".
        /// </summary>
        private void MapSgiCodes(
            System.Collections.Generic.IList<NctsMessageNotificationInternalSensitiveGoods> fromSensitiveGoods,
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromSensitiveGoods == null || !fromSensitiveGoods.Any())
            {
                return;
            }

            foreach (var sensitiveGoodsCode in fromSensitiveGoods)
            {
                if (sensitiveGoodsCode.Quantity.HasValue)
                {
                    itemToAdd.AddSgiCode(
                        quantity: sensitiveGoodsCode.Quantity.Value.ToString("F3", CultureInfo.InvariantCulture),
                        code: sensitiveGoodsCode.Code);
                }
            }
        }

        /// <summary>
        /// Each package is added with the fixed first argument "6" and its Kind. A Pieces value is
        /// stored as text in IdentificationTypeOfPackages1. A shipping-marks segment (qualifier 28)
        /// is always attached, even when Marks is null.
        /// </summary>
        private void MapPackages(
            System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationPackage> fromPackages,
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromPackages == null || !fromPackages.Any())
            {
                return;
            }

            foreach (var fromPackage in fromPackages.OrderBy(x => x.Order))
            {
                var package = itemToAdd.AddPackage("6", fromPackage.Kind, string.Empty);
                if (fromPackage.Pieces.HasValue)
                {
                    package.IdentificationTypeOfPackages1 = fromPackage.Pieces.Value.ToString();
                }

                var packageShippingMarkup = package.AddNewPciSegment();
                packageShippingMarkup.Qualifier = "28";
                packageShippingMarkup.Language = fromPackage.MarksLanguage;

                if (fromPackage.Marks == null || fromPackage.Marks.Length <= 35)
                {
                    packageShippingMarkup.ShippingMarksLine1 = fromPackage.Marks;
                }
                else
                {
                    packageShippingMarkup.ShippingMarksLine1 = fromPackage.Marks.Substring(0, 35);
                    packageShippingMarkup.ShippingMarksLine2 = fromPackage.Marks.Substring(35);
                }
            }
        }

        /// <summary>
        /// Containers are added in Order order, and only their number is copied.
        /// </summary>
        private void MapContainers(
            System.Collections.Generic.IList<NctsMessageNotificationInternalDeclarationContainer> fromContainers,
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromContainers == null || !fromContainers.Any())
            {
                return;
            }

            foreach (var fromContainer in fromContainers.OrderBy(x => x.Order))
            {
                itemToAdd.AddContainer(fromContainer.Number);
            }
        }

        /// <summary>
        /// The qualifier chooses the item-level add method, and the same qualifier is then written
        /// onto the segment. This class only passes CZ and CN. Any value outside the four cases
        /// throws InvalidOperationException, and a null segment from the add method ends the
        /// mapping silently.
        /// </summary>
        private void MapItemParty(
            string partyQualifier,
            NctsMessageNotificationInternalParty mapPartyFrom,
            Cusdec96BCstSegment itemToAdd)
        {
            if (mapPartyFrom == null)
            {
                return;
            }

            Directory96BNadSegment partySegment;
            switch (partyQualifier)
            {
                case "CZ":
                    partySegment = itemToAdd.AddConsignor();
                    break;
                case "CN":
                    partySegment = itemToAdd.AddConsignee();
                    break;
                case "GM":
                    partySegment = itemToAdd.AddSecurityConsignor();
                    break;
                case "DP":
                    partySegment = itemToAdd.AddSecurityConsignee();
                    break;
                default:
                    throw new InvalidOperationException(string.Format("Invalid party qualifier {0}", partyQualifier));
            }

            if (partySegment == null)
            {
                return;
            }

            partySegment.PartyIdentification = mapPartyFrom.TradersIdentityNumber;
            partySegment.PartyNameLine1 = mapPartyFrom.Name;
            partySegment.StreetAndNumberLine1 = mapPartyFrom.Street;            
            partySegment.CityName = mapPartyFrom.City;
            partySegment.Postcode = mapPartyFrom.PostCode;
            partySegment.CountryCode = mapPartyFrom.Country;
            partySegment.PartyQualifier = partyQualifier;
            partySegment.CountrySubEntityIdentification = mapPartyFrom.AddressLanguage;
        }

        /// <summary>
        /// Every mention gets qualifier 2. Code must be non-null, because Equals is called on it.
        /// </summary>
        private void MapSpecialMentions(
            System.Collections.Generic.IList<NctsMessageNotificationInternalSpecialMentions> fromSpecialMentions,
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromSpecialMentions == null || !fromSpecialMentions.Any())
            {
                return;
            }

            foreach (var fromSpecialMention in fromSpecialMentions.OrderBy(x => x.Order))
            {
                var specialMention = itemToAdd.AddSpecialMention();
                specialMention.Qualifier = "2";
                // Case-insensitive match, so "dg0" and "DG1" also take this branch.
                // TermsOfDelivery becomes "1" only when IsExportFromEc is exactly "1" and is null
                // otherwise, while CodedTermsOfDelivery is always "2".
                if ((fromSpecialMention.Code.Equals("DG0", StringComparison.InvariantCultureIgnoreCase) || 
                    fromSpecialMention.Code.Equals("DG1", StringComparison.InvariantCultureIgnoreCase)))
                {
                    specialMention.TermsOfDelivery = fromSpecialMention.IsExportFromEc == "1" ? "1" : null;
                    specialMention.CodedTermsOfDelivery = "2";
                }
                else
                {
                    // All other codes are written as a remark with subject ACB: the code as text
                    // identification, plus the additional information and its language.
                    specialMention.Remarks.SubjectQualifier = "ACB";
                    specialMention.Remarks.TextIdentification = fromSpecialMention.Code;
                    
                    specialMention.Remarks.AddFreeText(fromSpecialMention.AdditionalInformation);
                    specialMention.Remarks.Language = fromSpecialMention.AdditionalInformationLanguage;
                }
            }
        }

        /// <summary>
        /// Documents are added in Order order. The two language fields are set after creation
        /// because AddProducedDocument takes only the type, the reference and the other
        /// information.
        /// </summary>
        private void MapProducedDocuments(
            System.Collections.Generic.IList<NctsMessageNotificationInternalDocument> declarationItemProducedDocuments, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (declarationItemProducedDocuments == null ||
                !declarationItemProducedDocuments.Any())
            {
                return;
            }

            foreach (var declarationItemProducedDocument in declarationItemProducedDocuments.OrderBy(x => x.Order))
            {
                var document = itemToAdd.AddProducedDocument(
                    documentType: declarationItemProducedDocument.Type, 
                    documentReference: declarationItemProducedDocument.Reference,
                    complimentInformation: declarationItemProducedDocument.OtherInformation);

                document.DocumentReferenceLanguage = declarationItemProducedDocument.ReferenceLanguage;
                document.ComplimentOfInformationLanguage = declarationItemProducedDocument.OtherInformationLanguage;
            }
        }

        /// <summary>
        /// Empty or null countries add nothing. Otherwise a place with qualifier 35 is added,
        /// together with a location identification that holds the country.
        /// </summary>
        private void SetCountryOfDispatch(string fromCountry, Cusdec96BCstSegment item)
        {
            if (IsNull(fromCountry))
            {
                return;
            }

            var countryOfDispatch = item.AddCountryOfDispatch();
            countryOfDispatch.LocationQualifier = "35";
            var countryOfDispatchIdentification = countryOfDispatch.AddLocationIdentification();
            countryOfDispatchIdentification.PlaceIdentification = fromCountry;
        }

        /// <summary>
        /// Same as SetCountryOfDispatch, but with qualifier 36 and the item's destination country.
        /// </summary>
        private void SetCountryOfDestination(string fromCountry, Cusdec96BCstSegment item)
        {
            if (IsNull(fromCountry))
            {
                return;
            }

            var countryOfDestination = item.AddCountryOfDestination();
            countryOfDestination.LocationQualifier = "36";
            var countryOfDestinationIdentification = countryOfDestination.AddLocationIdentification();
            countryOfDestinationIdentification.PlaceIdentification = fromCountry;
        }

        /// <summary>
        /// Net mass uses qualifier AAA, with three invariant decimals, for example 10 becomes
        /// "10.000".
        /// </summary>
        private void MapNetMass(
            decimal weightValue,
            Cusdec96BCstSegment itemToAdd)
        {
            var netMassSegment = itemToAdd.AddNetMass();
            netMassSegment.WeightQualifier = "AAA";
            netMassSegment.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gross mass uses qualifier AAB and the same three-decimal format as net mass.
        /// </summary>
        private void MapGrossWeight(
            decimal weightValue,
            Cusdec96BCstSegment itemToAdd)
        {
            var grossMassSegment = itemToAdd.AddGrossMass();
            grossMassSegment.WeightQualifier = "AAB";
            grossMassSegment.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A null or empty description adds no description segment at all. Otherwise the text is
        /// split into 70-character free-text chunks under subject AAA.
        /// </summary>
        private void MapGoodsDescription(
            NctsMessageNotificationInternalDeclarationItem from,
            Cusdec96BCstSegment itemToAdd)
        {
            if (IsNull(from.Description))
            {
                return;
            }

            string description = from.Description;
            int remainingDescriptionLength = 0;

            Directory96BFtxSegment descriptionSegment = itemToAdd.AddDescription();

            descriptionSegment.SubjectQualifier = "AAA";
            descriptionSegment.Language = from.DescriptionLanguage;

            // Full 70-character chunks are taken while more than 70 characters remain. For 150
            // characters: offset 0 adds 0 to 69, offset 70 adds 70 to 139, then 210 < 150 fails
            // and the final call adds the last 10. Exactly 140 characters gives two chunks and no
            // empty trailing one.
            while (remainingDescriptionLength + 70 < description.Length)
            {
                descriptionSegment.AddFreeText(description.Substring(remainingDescriptionLength, 70));
                remainingDescriptionLength = remainingDescriptionLength + 70;
            }

            // The final chunk is whatever remains, from 1 to 70 characters, because the loop above
            // stops once at most 70 are left.
            descriptionSegment.AddFreeText(description.Substring(remainingDescriptionLength, description.Length - remainingDescriptionLength));
        }

        /// <summary>
        /// The transport details segment (qualifier 12) is always added: identity, its language and
        /// nationality are copied even when they are empty. The call in MapSimpleHeaderProperties
        /// uses named arguments, so the parameter order here does not matter.
        /// </summary>
        private void MapDispatchTransport(
            NctsCtcResponseMessage from, 
            Cusdec043Message to)
        {
            var transportInformation = to.AddTransportDetails();
            transportInformation.Qualifier = "12";
            transportInformation.IdentityOfMeansOfTransport = from.Message.UnloadingPermission.Declaration.DepartureTransportIdentity;
            transportInformation.TransportPlacement.Language = from.Message.UnloadingPermission.Declaration.DepartureTransportIdentityLanguage;
            transportInformation.NationalityOfMeansOfTransport = from.Message.UnloadingPermission.Declaration.DepartureTransportCountry;
        }

        /// <summary>
        /// Returns true for both null and empty strings, so callers treat an empty value the same
        /// as a missing one.
        /// </summary>
        private bool IsNull(string propertyToCheckForNull)
        {
            if (string.IsNullOrEmpty(propertyToCheckForNull))
            {
                return true;
            }

            return false;
        }
    }
}
