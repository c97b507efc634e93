/*
 * Turns an NCTS/CTC response that carries a no-release-for-transit notice into a directory 96B
 * CUSDEC message object. Create is the only public entry point: it stamps the directory, message
 * type and association code, then runs a fixed chain of private helpers that each read from
 * Message.NoReleaseForTransit and its Declaration and append segments to the same
 * Cusdec051Message. Header data comes first (references, places, transport, totals, safety and
 * security), then parties, offices, control results, representative, seals and guarantees, and
 * last one item segment per declaration item. Missing optional values mostly skip a segment, but
 * some segments are added every time with whatever values are present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    /// <summary>
    /// Stateless apart from the character-set property, so one instance can serve any number of
    /// Create calls.
    /// </summary>
    public class Cusdec051MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Each read builds a new EdiCharacterSetB, so the instance given to the message in Create
        /// and the one used for the timestamp and separator in MapSimpleHeaderProperties are
        /// separate objects.
        /// </summary>
        private EdiCharacterSetB EdiCharacterSetB
        {
            get
            {
                return new EdiCharacterSetB();
            }
        }

        /// <summary>
        /// Message, NoReleaseForTransit, its Declaration and Declaration.Items are dereferenced
        /// with no null checks, so all of them must be present or a NullReferenceException is
        /// thrown partway through building.
        /// </summary>
        public IEdiMessage Create(
            NctsCtcResponseMessage from)
        {
            var to = new Cusdec051Message(EdiCharacterSetB);

            to.Directory = "96B";

            to.MessageType = "CUSDEC";

            // The association assigned code is copied from the incoming message name, not set to a
            // constant like the directory and type.
            to.AssociationAssignedCode = from.Message.MessageName;

            // The helpers all append to the same message, so this call order is also the order in
            // which their segments are added. Header mapping runs first, and item segments are
            // added only after every header-level helper has finished.
            MapSimpleHeaderProperties(to, from);
            PopulateTraders(to, from);
            PopulateOffices(to, from);
            PopulateControlResult(to, from);
            PopulateResultsOfControl(to, from);
            PopulateRepresentative(to, from);
            PopulateSealsInfo(to, from);
            PopulateGuarantee(to, from);
            
            // Note the reversed argument order (source first) compared with the header helpers
            // above.
            PopulateItems(from, to);
            
            return to;
        }

        private void PopulateItems(NctsCtcResponseMessage from, Cusdec051Message to)
        {
            // Items are sorted by ItemNumber, so items numbered 3, 1, 2 in the source are added as
            // 1, 2, 3 whatever the list order. Equal numbers keep their source order, because
            // OrderBy is a stable sort.
            foreach (var item in from.Message.NoReleaseForTransit.Declaration.Items.OrderBy(x => x.ItemNumber))
            {
                MapItem(item, to);
            }
        }

        /// <summary>
        /// Adds one item segment and fills it. Each sub-mapper returns early on null, empty or
        /// absent input, so an item with only a number, commodity code and declaration type still
        /// produces a valid, mostly empty item.
        /// </summary>
        private void MapItem(NctsMessageNotificationInternalDeclarationItem from, Cusdec051Message to)
        {
            Cusdec96BCstSegment itemToAdd = to.AddItem();
            // The item number is written with the current culture's ToString, not the invariant
            // culture used for totals in the header.
            itemToAdd.ItemNumber = from.ItemNumber.ToString();
            itemToAdd.CommodityCode = from.CommodityCode;
            itemToAdd.TypeOfDeclaration = from.DeclarationType;

            MapGoodsDescription(from, itemToAdd);

            // Gross and net mass are nullable; with no value, no mass segment is added for that
            // item instead of an empty one.
            if (from.GrossMass != null)
            {
                MapGrossWeight(from.GrossMass.Value, itemToAdd);    
            }

            if (from.NetMass != null)
            {
                MapNetMass(from.NetMass.Value, itemToAdd);    
            }
            
            SetCountryOfDispatch(from.DispatchCountry, itemToAdd);
            SetCountryOfDestination(from.DestinationCountry, itemToAdd);
            MapCommercialReference(from.CommercialReferenceNumber, itemToAdd);
            MapTransportCharges(from.TransportChargesMop, from.UnDangerousGoods, itemToAdd);
            MapPreviousAdministrativeReferences(from.PreviousAdministrativeReferences, itemToAdd);
            MapPreviousDocuments(from.ProducedDocuments, itemToAdd);
            MapSpecialMentions(from.SpecialMentions, itemToAdd);
            // The four party qualifiers passed here are the only ones MapItemParty accepts; any
            // other string makes it throw.
            MapItemParty("CZ", from.Consignor, itemToAdd);
            MapItemParty("CN", from.Consignee, itemToAdd);
            MapItemParty("GM", from.SecurityConsignor, itemToAdd);
            MapItemParty("DP", from.SecurityConsignee, itemToAdd);
            MapContainers(from.Containers, itemToAdd);
            MapPackages(from.Packages, itemToAdd);
            MapSgiCodes(from.SensitiveGoods, itemToAdd);
        }

        /// <summary>
        /// Each sensitive-goods entry with a quantity becomes one SGI code. An entry with a null
        /// quantity is dropped completely, code included.
        /// </summary>
        private void MapSgiCodes(IList<NctsMessageNotificationInternalSensitiveGoods> fromSensitiveGoods, Cusdec96BCstSegment itemToAdd)
        {
            if (fromSensitiveGoods == null || !fromSensitiveGoods.Any())
            {
                return;
            }

            foreach (var sgiCode in fromSensitiveGoods) 
            {
                if (sgiCode.Quantity != null)
                {
                    // F3 with the invariant culture always gives three decimals and a dot
                    // separator, so 2.5 becomes "2.500" and 1.23456 is rounded to "1.235".
                    itemToAdd.AddSgiCode(sgiCode.Quantity.Value.ToString("F3", CultureInfo.InvariantCulture), sgiCode.Code);
                }
            }
        }

        /// <summary>
        /// Converts a transport-mode value to the numeric string of the matching
        /// HeliosCtcTransportMode member. Enum.TryParse accepts either a member name
        /// (case-sensitive by default) or a numeric string. A numeric string parses even when no
        /// member has that value, so "99" comes back as "99". Any other unparseable text gives an
        /// empty string.
        /// </summary>
        private static string MapTransportMode(string declarationTransportMode)
        {
            HeliosCtcTransportMode transportMode;

            var isParsedSuccessfully = Enum.TryParse(declarationTransportMode, out transportMode);

            return isParsedSuccessfully
                       ? ((int) transportMode).ToString()
                       : String.Empty;
        }

        /// <summary>
        /// Packages are written in Order sequence. Each package becomes one package segment with a
        /// fixed first argument and an empty third argument, plus exactly one PCI segment for its
        /// marks.
        /// </summary>
        private void MapPackages(
            IList<NctsMessageNotificationInternalDeclarationPackage> fromPackages, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromPackages == null || !fromPackages.Any())
            {
                return;
            }

            foreach (var package in fromPackages.OrderBy(x => x.Order))
            {
                var pacSegment = itemToAdd.AddPackage(
                    "6",
                    package.Kind,
                    String.Empty);

                // The piece count is optional; without it the package segment keeps whatever
                // default the segment sets for that field.
                if (package.Pieces != null)
                {
                    pacSegment.IdentificationTypeOfPackages1 = package.Pieces.Value.ToString();    
                }

                var pciSegment = pacSegment.AddNewPciSegment();
                pciSegment.Qualifier = "28";
                pciSegment.Language = package.MarksLanguage;
                if (package.Marks == null || package.Marks.Length <= 35)
                {
                    pciSegment.ShippingMarksLine1 = package.Marks;
                }
                else
                {
                    pciSegment.ShippingMarksLine1 = package.Marks.Substring(0, 35);
                    pciSegment.ShippingMarksLine2 = package.Marks.Substring(35);
                }
            }
        }

        /// <summary>
        /// One container entry is added per container, in Order sequence, and only the container
        /// number is carried across.
        /// </summary>
        private void MapContainers(
            IList<NctsMessageNotificationInternalDeclarationContainer> fromContainers,
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromContainers == null || !fromContainers.Any())
            {
                return;
            }

            foreach (var container in fromContainers.OrderBy(x => x.Order))
            {
                itemToAdd.AddContainer(container.Number);
            }
        }

        /// <summary>
        /// Returns before the qualifier switch when the party is null, so a missing party never
        /// triggers the invalid-qualifier exception. Each accepted qualifier picks its own Add
        /// method on the item, and the same qualifier is also written onto the NAD segment so both
        /// stay in step.
        /// </summary>
        private void MapItemParty(string partyQualifier, NctsMessageNotificationInternalParty mapPartyFrom, Cusdec96BCstSegment itemToAdd)
        {
            if (mapPartyFrom == null)
            {
                return;
            }

            Directory96BNadSegment nadSegmentToAdd;
            switch (partyQualifier)
            {
                case "CZ":
                    nadSegmentToAdd = itemToAdd.AddConsignor();
                    break;
                case "CN":
                    nadSegmentToAdd = itemToAdd.AddConsignee();
                    break;
                case "GM":
                    nadSegmentToAdd = itemToAdd.AddSecurityConsignor();
                    break;
                case "DP":
                    nadSegmentToAdd = itemToAdd.AddSecurityConsignee();
                    break;
                default:
                    // Reached only when a caller passes an unrecognised qualifier. All four calls
                    // in MapItem pass recognised ones.
                    throw new InvalidOperationException(String.Format("Invalid party qualifier {0}", partyQualifier));
            }

            // Leaves the item untouched beyond whatever the Add call did when that call returns no
            // segment.
            if (nadSegmentToAdd == null)
            {
                return;
            }

            nadSegmentToAdd.PartyIdentification = mapPartyFrom.TradersIdentityNumber;
            nadSegmentToAdd.PartyNameLine1 = mapPartyFrom.Name;
            nadSegmentToAdd.StreetAndNumberLine1 = mapPartyFrom.Street;
            nadSegmentToAdd.CityName = mapPartyFrom.City;
            nadSegmentToAdd.Postcode = mapPartyFrom.PostCode;
            nadSegmentToAdd.CountryCode = mapPartyFrom.Country;
            nadSegmentToAdd.PartyQualifier = partyQualifier;
            // The party's address language is stored in the country sub-entity field, as
            // MapHeaderParty does for header parties.
            nadSegmentToAdd.CountrySubEntityIdentification = mapPartyFrom.AddressLanguage;
        }

        /// <summary>
        /// Every mention becomes one special-mention body, in Order sequence, with the same
        /// qualifier. Code is dereferenced for the comparison, so each mention needs a non-null
        /// code.
        /// </summary>
        private void MapSpecialMentions(
            IList<NctsMessageNotificationInternalSpecialMentions> fromSpecialMentions, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromSpecialMentions == null || !fromSpecialMentions.Any()) 
            {
                return;
            }

            foreach (var mention in fromSpecialMentions.OrderBy(x => x.Order))
            {
                var body = itemToAdd.AddSpecialMention();
                body.Qualifier = "2";

                // The two codes are compared ignoring case, so "dg1" matches as well. These
                // mentions fill the terms-of-delivery fields, and every other code fills the
                // remarks text instead.
                if (mention.Code.Equals("DG0", StringComparison.InvariantCultureIgnoreCase) ||
                    mention.Code.Equals("DG1", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Only the exact string "1" yields "1". Any other value, null included, leaves
                    // the field null, while the coded field below is always set.
                    body.TermsOfDelivery = mention.IsExportFromEc == "1"
                                               ? "1"
                                               : null;
                    body.CodedTermsOfDelivery = "2";
                }
                else
                {
                    body.Remarks.SubjectQualifier = "ACB";
                    body.Remarks.TextIdentification = mention.Code;
                    body.Remarks.AddFreeText(mention.AdditionalInformation);
                    body.Remarks.Language = mention.AdditionalInformationLanguage;
                }
            }
        }

        /// <summary>
        /// Maps the item's produced documents, in Order sequence. Type, reference and other
        /// information go through AddProducedDocument, and the two language fields are set on the
        /// returned segment.
        /// </summary>
        private void MapPreviousDocuments(
            IList<NctsMessageNotificationInternalDocument> declarationItemProducedDocuments, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (declarationItemProducedDocuments == null || !declarationItemProducedDocuments.Any())
            {
                return;
            }

            foreach (var producedDocument in declarationItemProducedDocuments.OrderBy(x => x.Order))
            {
                var docSegment = itemToAdd.AddProducedDocument(
                                producedDocument.Type,
                                producedDocument.Reference,
                                producedDocument.OtherInformation);

                docSegment.DocumentReferenceLanguage = producedDocument.ReferenceLanguage;
                docSegment.ComplimentOfInformationLanguage = producedDocument.OtherInformationLanguage;
            }
        }

        /// <summary>
        /// Same shape as MapPreviousDocuments, but it uses AddPreviousDocument and sets the
        /// other-information text on the returned segment instead of passing it to the Add call.
        /// </summary>
        private void MapPreviousAdministrativeReferences(
            IList<NctsMessageNotificationInternalDocument> fromPreviousAdministrativeReferences, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (fromPreviousAdministrativeReferences == null || !fromPreviousAdministrativeReferences.Any())
            {
                return;
            }

            foreach (var par in fromPreviousAdministrativeReferences.OrderBy(x => x.Order))
            {
                var docSegment = itemToAdd.AddPreviousDocument(par.Type, par.Reference);
                docSegment.DocumentReferenceLanguage = par.ReferenceLanguage;
                docSegment.ComplimentOfInformation = par.OtherInformation;
                docSegment.ComplimentOfInformationLanguage = par.OtherInformationLanguage;
            }
        }

        /// <summary>
        /// The charge segment exists only when a transport-charges value is present. A
        /// dangerous-goods number supplied without transport charges is therefore not written at
        /// all.
        /// </summary>
        private void MapTransportCharges(
            string fromTransportCharges, 
            string fromUnDangerousGoods, 
            Cusdec96BCstSegment itemToAdd)
        {
            if (IsNull(fromTransportCharges))
            {
                return;
            }
            
            var tdtSegment = itemToAdd.AddCharges();
            tdtSegment.Qualifier = "10";
            if (!String.IsNullOrEmpty(fromTransportCharges))
            {
                tdtSegment.TypeOfMeansOfTransport = fromTransportCharges;
            }
            if (!String.IsNullOrEmpty(fromUnDangerousGoods))
            {
                tdtSegment.IdentityOfMeansOfTransport = fromUnDangerousGoods;
            }
        }

        /// <summary>
        /// The commercial reference goes through the item's AddControlResult as a free-text
        /// segment. Nothing is added when the value is null or empty.
        /// </summary>
        private void MapCommercialReference(
            string fromCommercialReferenceNumber,
            Cusdec96BCstSegment itemToAdd)
        {
            if (IsNull(fromCommercialReferenceNumber))
            {
                return;
            }
            
            var ftxSegment = itemToAdd.AddControlResult();
            ftxSegment.SubjectQualifier = "IND";
            ftxSegment.AddFreeText(fromCommercialReferenceNumber);
        }

        /// <summary>
        /// Adds a location segment only for a non-empty country; the header's dispatch place in
        /// MapSimpleHeaderProperties, by contrast, is added every time.
        /// </summary>
        private void SetCountryOfDispatch(
            string fromCountry, 
            Cusdec96BCstSegment item)
        {
            if (IsNull(fromCountry))
            {
                return;
            }

            var locSegment = item.AddCountryOfDispatch();
            locSegment.LocationQualifier = "35";
            locSegment.AddLocationIdentification().PlaceIdentification = fromCountry;
        }

        private void SetCountryOfDestination(
            string fromCountry,
            Cusdec96BCstSegment item)
        {
            if (IsNull(fromCountry))
            {
                return;
            }

            var locSegment = item.AddCountryOfDestination();
            locSegment.LocationQualifier = "36";
            locSegment.AddLocationIdentification().PlaceIdentification = fromCountry;
        }

        /// <summary>
        /// Three fixed decimals with a dot, so 1234.5 becomes "1234.500"; MapNetMass formats the
        /// same way.
        /// </summary>
        private void MapGrossWeight(
            decimal weightValue, 
            Cusdec96BCstSegment itemToAdd)
        {
            var gos = itemToAdd.AddGrossMass();
            gos.WeightQualifier = "AAB";  // gross
            gos.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
        }

        private void MapNetMass(
            decimal weightValue,
            Cusdec96BCstSegment itemToAdd)
        {
            var gos = itemToAdd.AddNetMass();
            gos.WeightQualifier = "AAA"; // net
            gos.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits the description into 70-character free-text lines within one segment. A
        /// 150-character text gives lines of 70, 70 and 10. A text of exactly 70 or 140 characters
        /// gives one or two full lines with no empty trailing line, because the loop stops while a
        /// full chunk is still left for the final call.
        /// </summary>
        private void MapGoodsDescription(NctsMessageNotificationInternalDeclarationItem from, Cusdec96BCstSegment itemToAdd)
        {
            if (IsNull(from.Description))
            {
                return;
            }

            string goodDescription = from.Description;   
            int pos = 0;
            var description = itemToAdd.AddDescription();
            description.SubjectQualifier = "AAA";
            description.Language = from.DescriptionLanguage;
            // The condition is pos + 70 < Length, not <=, so the last chunk, full or partial, is
            // always added by the statement after the loop.
            for (; pos + 70 < goodDescription.Length; pos += 70)
            {
                description.AddFreeText(goodDescription.Substring(pos, 70));
            }
            description.AddFreeText(goodDescription.Substring(pos, goodDescription.Length - pos));
        }

        /// <summary>
        /// Builds every header-level segment from the declaration. Places, the no-release reason,
        /// inland, border and dispatch transport, the item total and the total gross mass are added
        /// every time, even when their source values are null. Dates, indicators, package totals
        /// and the specific circumstance reference appear only when their values are present.
        /// </summary>
        private void MapSimpleHeaderProperties(
            Cusdec051Message to, 
            NctsCtcResponseMessage from)
        {
            to.AddReference("ABE", from.Message.LocalReferenceNumber);
            to.BeginningOfMessage.DocumentReferenceNumber = from.Message.MovementReferenceNumber;
            to.BeginningOfMessage.TypeOfDeclaration = from.Message.NoReleaseForTransit.Declaration.DeclarationType;

            // The generated string is split at the character set's IS1 separator: the text before
            // it becomes the interchange date and the text after it the time. Without that
            // separator, IndexOf returns -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            string dateTime = EdiMessageBase.GenerateDateTimeString(EdiCharacterSetB);
            to.Unb.MessageDate = dateTime.Substring(0, dateTime.IndexOf(((BaseEdiCharacterSet)EdiCharacterSetB).IS1));
            to.Unb.MessageTime = dateTime.Substring(dateTime.IndexOf(((BaseEdiCharacterSet)EdiCharacterSetB).IS1) + 1);
            
            var destinationLocation = to.AddPlace();
            destinationLocation.LocationQualifier = "36";
            destinationLocation.LocationIdentification.PlaceIdentification = from.Message.NoReleaseForTransit.Declaration.DestinationCountry;
            var agreedLocation = to.AddPlace();
            agreedLocation.LocationQualifier = "14";
            // This place is the only one here carrying both a free-text place and a code, plus a
            // related location filled from the authorised location code.
            agreedLocation.LocationIdentification.Place =
                from.Message.NoReleaseForTransit.Declaration.AgreedLocationOfGoods;
            agreedLocation.LocationIdentification.PlaceIdentification =
                from.Message.NoReleaseForTransit.Declaration.AgreedLocationOfGoodsCode;
            agreedLocation.Language =
                from.Message.NoReleaseForTransit.Declaration.AgreedLocationOfGoodsLanguage;
            agreedLocation.RelatedLocationOneIdentification.PlaceIdentification =
                from.Message.NoReleaseForTransit.Declaration.AuthorisedLocationOfGoodsCode;

            var dispatchLocation = to.AddPlace();
            dispatchLocation.LocationQualifier = "35";
            dispatchLocation.LocationIdentification.PlaceIdentification =
                from.Message.NoReleaseForTransit.Declaration.DispatchCountry;

            var customsLocation = to.AddPlace();
            customsLocation.LocationQualifier = "26";
            customsLocation.LocationIdentification.PlaceIdentification =
                from.Message.NoReleaseForTransit.Declaration.CustomsSubPlace;
            
            var declarationPlaceLocation = to.AddPlace();
            declarationPlaceLocation.LocationQualifier = "91";
            declarationPlaceLocation.LocationIdentification.Place = from.Message.NoReleaseForTransit.Declaration.DeclarationPlace;
            declarationPlaceLocation.Language = from.Message.NoReleaseForTransit.Declaration.DeclarationPlaceLanguage;

            // The no-release reason is added even when empty, since AddFreeText is called without
            // checking the value.
            var neReleaseReasonText = to.AddFreeText();
            neReleaseReasonText.SubjectQualifier = "ABQ";
            neReleaseReasonText.AddFreeText(from.Message.NoReleaseForTransit.NoReleaseReason);
            neReleaseReasonText.Language = from.Message.NoReleaseForTransit.NoReleaseReasonLanguage;

            var inlandTransport = to.AddTransportDetails();
            inlandTransport.Qualifier = "1";
            var inlandTransportMode = from.Message.NoReleaseForTransit.Declaration.InlandTransportMode;
            // An empty mode gives an empty string without calling MapTransportMode; an unparseable
            // mode also gives an empty string through that method.
            inlandTransport.ModeOfTransport = !string.IsNullOrEmpty(inlandTransportMode)
                ? MapTransportMode(inlandTransportMode)
                : string.Empty;

            // Border transport is added before dispatch transport, and both come after inland
            // transport.
            MapBorderTransport(from, to);
            MapDispatchTransport(from, to);

            if(from.Message.NoReleaseForTransit.Declaration.Containerised != null)
            {
                to.AddIndicator("109", from.Message.NoReleaseForTransit.Declaration.Containerised.Value ? "1" : "0");
            }

            // These two free-text segments carry only a language and a subject qualifier, no text.
            // Each is added only when its language is non-empty.
            if(!string.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.DepartureLanguage))
            {
                var pholText = to.AddFreeText();
                pholText.Language = from.Message.NoReleaseForTransit.Declaration.DepartureLanguage;
                pholText.SubjectQualifier = "ACB";
            }

            if(!string.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.DocumentLanguage))
            {
                var proodText = to.AddFreeText();
                proodText.Language = from.Message.NoReleaseForTransit.Declaration.DocumentLanguage;
                proodText.SubjectQualifier = "ALL";
            }

            // The item count is written in the invariant culture and always added, so an empty
            // Items list gives "0".
            to.AddTotal("5", from.Message.NoReleaseForTransit.Declaration.Items.Count.ToString(CultureInfo.InvariantCulture));

            if(from.Message.NoReleaseForTransit.Declaration.TotalNumberOfPackages != null)
            {
                to.AddTotal("11", from.Message.NoReleaseForTransit.Declaration.TotalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture));
            }
            
            // With no total gross mass the field is set to an empty string, but the segment still
            // gets its weight qualifier below.
            to.TotalGrossMass.TotalMass = from.Message.NoReleaseForTransit.Declaration.TotalGrossMass != null
                                              ? String.Format(CultureInfo.InvariantCulture, "{0:f3}",
                                                              from.Message.NoReleaseForTransit.Declaration.
                                                                  TotalGrossMass.Value)
                                              : String.Empty;
            to.TotalGrossMass.WeightQualifier = "AAD";

            if (from.Message.NoReleaseForTransit.Declaration.DeclarationDate != null)
            {
                // ToString uses the current culture, so the digits follow that culture's calendar;
                // the format has no separators, giving eight digits such as 20240131 in the
                // Gregorian calendar.
                string date = from.Message.NoReleaseForTransit.Declaration.DeclarationDate.Value.ToString("yyyyMMdd");
                to.AddDate("137", date);
            }

            if (!String.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.SpecificCircumstanceIndicator))
            {
                to.AddReference("AMJ", from.Message.NoReleaseForTransit.Declaration.SpecificCircumstanceIndicator);
            }

            // Runs last, so safety and security segments follow all other header segments added
            // here.
            MapSafetyAndSecurity(to, from);
        }

        /// <summary>
        /// Adds a header party for each of principal, consignor and consignee that is non-null.
        /// Only the principal passes a holder identity; the other two pass an empty string, so
        /// their second name line is left unset.
        /// </summary>
        private void PopulateTraders(
            Cusdec051Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Principal != null)
            {
                MapHeaderParty(
                    messageToPopulate,
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Principal,
                    "AF",
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.HolderIdentity);
            }

            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Consignor != null)
            {
                MapHeaderParty(
                    messageToPopulate,
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Consignor,
                    "CZ",
                    String.Empty);
            }

            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Consignee != null)
            {
                MapHeaderParty(
                    messageToPopulate,
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Consignee,
                    "CN",
                    String.Empty);
            }
        }

        /// <summary>
        /// Copies the common address fields into a new header party segment. The holder identity
        /// goes into the second name line only when it is non-empty, so a null or empty identity
        /// leaves the line as the segment created it.
        /// </summary>
        private void MapHeaderParty(
            Cusdec051Message messageToPopulate,
            NctsMessageNotificationInternalParty party,
            string qualifier,
            string holderIdentity)
        {
            var nadSegment = messageToPopulate.AddParty();
            nadSegment.PartyQualifier = qualifier;
            nadSegment.PartyNameLine1 = party.Name;
            nadSegment.StreetAndNumberLine1 = party.Street;
            nadSegment.CityName = party.City;
            nadSegment.Postcode = party.PostCode;
            nadSegment.CountryCode = party.Country;
            nadSegment.PartyIdentification = party.TradersIdentityNumber;
            nadSegment.CountrySubEntityIdentification = party.AddressLanguage;
            
            if (!String.IsNullOrEmpty(holderIdentity))
            {
                nadSegment.PartyNameLine2 = holderIdentity;
            }
        }

        /// <summary>
        /// Departure and destination office places are added every time, with transit offices
        /// between them in Order sequence. A null transit list skips only the middle part.
        /// </summary>
        private void PopulateOffices(
            Cusdec051Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            var departureOfficeLocation = messageToPopulate.AddPlace();
            departureOfficeLocation.LocationQualifier = "118";
            departureOfficeLocation.LocationIdentification.PlaceIdentification =
                nctsCtcMessage.Message.NoReleaseForTransit.Declaration.DepartureOffice;

            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.TransitOffices != null)
            {
                foreach (var transitOffice in nctsCtcMessage.Message.NoReleaseForTransit.Declaration.TransitOffices.OrderBy(x => x.Order))
                {
                    var transitOfficeLocation = messageToPopulate.AddPlace();
                    transitOfficeLocation.LocationQualifier = "50";
                    transitOfficeLocation.LocationIdentification.PlaceIdentification =
                        transitOffice.Reference;
                    if (transitOffice.Arrival != null)
                    {
                        // The arrival time is stored as a 12-digit yyyyMMddHHmm string in the
                        // related-location field of that transit office's place.
                        string transitArrivalDate = transitOffice.Arrival.Value.ToString("yyyyMMddHHmm");
                        transitOfficeLocation.RelatedLocationOneIdentification.PlaceIdentification =
                            transitArrivalDate;
                    }
                }
            }

            var destinationOfficeLocation = messageToPopulate.AddPlace();
            destinationOfficeLocation.LocationQualifier = "45";
            destinationOfficeLocation.LocationIdentification.PlaceIdentification =
                nctsCtcMessage.Message.NoReleaseForTransit.Declaration.DestinationOffice;
        }

        /// <summary>
        /// Each of the three parts is optional and independent: the control date, a control result
        /// code and the date limit, with both dates formatted yyyyMMdd.
        /// </summary>
        private void PopulateControlResult(
            Cusdec051Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.NoReleaseForTransit.ControlDate != null)
            {
                string controlDate = nctsCtcMessage.Message.NoReleaseForTransit.ControlDate.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("9", controlDate);
            }

            if (!String.IsNullOrEmpty(nctsCtcMessage.Message.NoReleaseForTransit.ControlResultCode))
            {
                var controlResultText = messageToPopulate.AddFreeText();
                // An empty free-text entry is added before the code is set, so the segment carries
                // an empty text line alongside the code.
                controlResultText.AddFreeText(string.Empty);
                controlResultText.TextIdentification = nctsCtcMessage.Message.NoReleaseForTransit.ControlResultCode;
                controlResultText.SubjectQualifier = "ADO";
            }

            if (nctsCtcMessage.Message.NoReleaseForTransit.ControlDateLimit != null)
            {
                string controlDateLimit = nctsCtcMessage.Message.NoReleaseForTransit.ControlDateLimit.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("268", controlDateLimit);
            }
        }

        /// <summary>
        /// Results of control are written only when the declaration has a simplified-procedure
        /// value and the results list is non-null. The list is used in source order, with no
        /// sorting by Order.
        /// </summary>
        private void PopulateResultsOfControl(
            Cusdec051Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.SimplifiedProcedure == null ||
                nctsCtcMessage.Message.NoReleaseForTransit.ResultsOfControl == null)
            {
                return;
            }

            foreach (var resultsOfControl in nctsCtcMessage.Message.NoReleaseForTransit.ResultsOfControl)
            {
                var controlResultText = messageToPopulate.AddFreeText();
                controlResultText.SubjectQualifier = "ABV";
                controlResultText.TextIdentification = resultsOfControl.ControlIndicator;
                controlResultText.Language = resultsOfControl.DescriptionLanguage;
                controlResultText.AddFreeText(resultsOfControl.Description);
            }
        }

        /// <summary>
        /// The representative party is added every time, even when no name is given. The name goes
        /// into the party identification field, not a name line.
        /// </summary>
        private void PopulateRepresentative(
            Cusdec051Message messageToPopulate, 
            NctsCtcResponseMessage nctsCtcMessage)
        {
            var representativeParty = messageToPopulate.AddParty();
            representativeParty.PartyQualifier = "AH";
            representativeParty.PartyIdentification = nctsCtcMessage.Message.NoReleaseForTransit.Declaration.RepresentativeName;

            // Capacity text is added only when non-empty, and then with its language.
            if (!String.IsNullOrEmpty(nctsCtcMessage.Message.NoReleaseForTransit.Declaration.RepresentativeCapacity))
            {
                var representativeQualifierText = messageToPopulate.AddFreeText();
                representativeQualifierText.AddFreeText(nctsCtcMessage.Message.NoReleaseForTransit.Declaration.RepresentativeCapacity);
                representativeQualifierText.Language = nctsCtcMessage.Message.NoReleaseForTransit.Declaration.RepresentativeCapacityLanguage;
                representativeQualifierText.SubjectQualifier = "ACP";
            }
        }

        /// <summary>
        /// Nothing is added for a null or empty seal list. Otherwise a total holding the seal count
        /// comes first, then one seal per entry in Order sequence, so three seals give total "3"
        /// and three seal entries.
        /// </summary>
        private void PopulateSealsInfo(
            Cusdec051Message messageToPopulate,
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Seals != null &&
                nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Seals.Any())
            {
                messageToPopulate.AddTotal(
                    "16", 
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Seals.Count.ToString(
                        CultureInfo.InvariantCulture));

                foreach (var nctsCtcSeal in nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Seals.OrderBy(x => x.Order))
                {
                    messageToPopulate.AddSeal(nctsCtcSeal.Number, nctsCtcSeal.Language);
                }
            }
        }

        /// <summary>
        /// Each guarantee becomes one reference carrying its type, with one supplementary reference
        /// per guarantee reference, both levels in Order sequence. Each guarantee's inner
        /// Guarantees list is dereferenced without a null check.
        /// </summary>
        private void PopulateGuarantee(
            Cusdec051Message messageToPopulate,
            NctsCtcResponseMessage nctsCtcMessage)
        {
            if (nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Guarantees != null)
            {
                foreach (var guarantee in
                    nctsCtcMessage.Message.NoReleaseForTransit.Declaration.Guarantees.OrderBy(x => x.Order))
                {
                    var guaranteeNoRef = messageToPopulate.AddReference("ABL", guarantee.GuaranteeType);
                    foreach (var guaranteeReference in guarantee.Guarantees.OrderBy(x => x.Order))
                    {
                        var supRef = guaranteeNoRef.AddSupplementaryReference();
                        supRef.Qualifier = "1";
                        supRef.IdentificationTypeOfPackages1 = guaranteeReference.ReferenceNumber;
                        supRef.IdentificationTypeOfPackages2 = guaranteeReference.OtherReference;
                        supRef.ItemDescription = guaranteeReference.AccessCode;
                        // The flag is written inverted as text: true gives "0", false gives "1",
                        // and null adds no segment at all.
                        if (guaranteeReference.ValidForEc != null)
                        {
                            var pci1 = supRef.AddNewPciSegment();
                            pci1.Qualifier = "19";
                            var ft1 = pci1.AddFreeText();
                            ft1.AddFreeText(guaranteeReference.ValidForEc.Value ? "0" : "1");
                        }

                        // Each listed country gets its own PCI segment with its own free text, in
                        // Order sequence, under the same supplementary reference.
                        if (guaranteeReference.NonEcValidityCountries != null)
                        {
                            foreach (var nonEcValidityCountry in guaranteeReference.NonEcValidityCountries.OrderBy(x => x.Order))
                            {
                                var pci2 = supRef.AddNewPciSegment();
                                pci2.Qualifier = "28";
                                var ft2 = pci2.AddFreeText();
                                ft2.AddFreeText(nonEcValidityCountry.CountryCode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always adds a departure transport segment, even when identity, language and country are
        /// all null.
        /// </summary>
        private void MapDispatchTransport(
            NctsCtcResponseMessage from,
            Cusdec051Message to)
        {
            var transportMeans = to.AddTransportDetails();
            transportMeans.Qualifier = "12";
            transportMeans.IdentityOfMeansOfTransport = from.Message.NoReleaseForTransit.Declaration.DepartureTransportIdentity;
            transportMeans.TransportPlacement.Language = from.Message.NoReleaseForTransit.Declaration.DepartureTransportIdentityLanguage;
            transportMeans.NationalityOfMeansOfTransport = from.Message.NoReleaseForTransit.Declaration.DepartureTransportCountry;
        }

        /// <summary>
        /// Fills one border transport segment from two mode values. The border mode goes into the
        /// mode field, and the crossing-border mode, mapped the same way, goes into the type field.
        /// Each empty mode becomes an empty string.
        /// </summary>
        private void MapBorderTransport(
            NctsCtcResponseMessage from,
            Cusdec051Message to)
        {
            var transportMeans = to.AddTransportDetails();
            transportMeans.Qualifier = "11";
            var borderTransportMode = from.Message.NoReleaseForTransit.Declaration.BorderTransportMode;

            transportMeans.ModeOfTransport = !string.IsNullOrEmpty(borderTransportMode)
                                                 ? MapTransportMode(borderTransportMode)
                                                 : string.Empty;

            transportMeans.IdentityOfMeansOfTransport = from.Message.NoReleaseForTransit.Declaration.
                                                                 BorderTransportId;
            transportMeans.NationalityOfMeansOfTransport = from.Message.NoReleaseForTransit.Declaration.
                                                                    BorderTransportCountry;

            var crossingBorderTransportMode = from.Message.NoReleaseForTransit.Declaration.CrossingBorderTransportMode;

            transportMeans.TypeOfMeansOfTransport = !string.IsNullOrEmpty(crossingBorderTransportMode)
                                                        ? MapTransportMode(crossingBorderTransportMode)
                                                        : string.Empty;

            transportMeans.TransportPlacement.Language = from.Message.NoReleaseForTransit.Declaration.
                                                                  CrossingBorderTransportModeLanguage;
        }

        /// <summary>
        /// The security indicator is added whenever it has a value: true gives "1" and false passes
        /// null. Everything after the SafetyAndSecurity check is skipped when that block is absent.
        /// </summary>
        private void MapSafetyAndSecurity(Cusdec051Message to, NctsCtcResponseMessage from)
        {
            if (from.Message.NoReleaseForTransit.Declaration.SecurityIndicator != null)
            {
                to.AddIndicator(
                    "187",
                    from.Message.NoReleaseForTransit.Declaration.SecurityIndicator.Value
                        ? "1"
                        : null);
            }

            if (from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity == null)
            {
                return;
            }

            // The transport charges method of payment is placed in the free-text segment's text
            // function field, not in its text lines.
            if (!string.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.TransportChargesMop))
            {
                var pmtInfo = to.AddFreeText();
                pmtInfo.TextFunction =
                    from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.TransportChargesMop;
                pmtInfo.SubjectQualifier = "PAI";
            }

            if (!string.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.CommercialReferenceNumber))
            {
                // This writes to the message's single financial-institution property, not to a
                // newly added segment.
                var fiSegment = to.FinancialInstitutionInformation;
                fiSegment.Qualifier = "XX";
                fiSegment.InstitutionBranchPlace =
                    from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.CommercialReferenceNumber;
            }

            if (!string.IsNullOrEmpty(from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.ConveyanceReferenceNumber))
            {
                var conveyanceReference = to.AddFreeText();
                conveyanceReference.SubjectQualifier = "ACR";
                conveyanceReference.TextFunction =
                    from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.ConveyanceReferenceNumber;
            }

            // From here on the unloading place, the authorised consignee party and the loading
            // place are added whenever SafetyAndSecurity exists, even if their individual values
            // are null.
            var placeOfUnloadingPlace = to.AddPlace();
            placeOfUnloadingPlace.LocationQualifier = "58";
            placeOfUnloadingPlace.LocationIdentification.Place =
                from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfUnloading;
            placeOfUnloadingPlace.Language =
                from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfUnloadingLanguage;

            var authorisedConsignee = to.AddParty();
            authorisedConsignee.PartyQualifier = "TD";
            authorisedConsignee.PartyIdentification =
                from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.AuthorisedConsigneeTradersIdentityNumber;

            var placeOfLoadingPlace = to.AddPlace();
            placeOfLoadingPlace.LocationQualifier = "9";
            placeOfLoadingPlace.LocationIdentification.PlaceIdentification =
                from.Message.NoReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfLoading;
        }

        /// <summary>
        /// Returns true for both null and empty strings, so callers treat "" the same as a missing
        /// value.
        /// </summary>
        private bool IsNull(string propertyToCheckForNull)
        {
            if (String.IsNullOrEmpty(propertyToCheckForNull))
            {
                return true;
            }

            return false;
        }
    }
}
