/*
 * Converts a release-for-transit response into an EDIFACT CUSDEC message using directory 96B.
 * Create is the only public entry point. It builds one Cusdec029Message and then runs a fixed
 * sequence of Populate steps over it: header data, traders, offices, control result,
 * representative, seals, guarantees, safety-and-security parties, routing countries and finally
 * the goods items. Each step reads ReleaseForTransit data from the response and appends segments
 * through the message's Add methods, tagging each segment with a qualifier code. Most input lists
 * are sorted by their Order value, and items by ItemNumber, before they are written. The class
 * keeps no state between calls.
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
using NctsCtcResponseMessage = CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc.NctsCtcResponseMessage;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
	public class Cusdec029MessageCreator : INctsCtcEdiResponseCreator
	{
		/// <summary>
		/// Builds a new EdiCharacterSetB on every read, so the constructor call and the date-string
		/// call in the header each get their own instance.
		/// </summary>
		private EdiCharacterSetB EdiCharacterSetB
		{
			get { return new EdiCharacterSetB(); }
		}

		/// <summary>
		/// Steps run in a fixed sequence, and each one appends to the same message, so moving a
		/// call changes the order in which segments reach the message. The header step dereferences
		/// ReleaseForTransit and Declaration directly, so both must be non-null before any later
		/// step runs.
		/// </summary>
		public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
		{
			var messageToPopulate = new Cusdec029Message(EdiCharacterSetB);
			PopulateSimpleHeaderProperties(messageToPopulate, nctsCtcMessage);

			PopulateTraders(messageToPopulate, nctsCtcMessage);

			PopulateOffices(messageToPopulate, nctsCtcMessage);

			PopulateControlResult(messageToPopulate, nctsCtcMessage);

			PopulateRepresentative(messageToPopulate, nctsCtcMessage);

			PopulateSealsInfo(messageToPopulate, nctsCtcMessage);

			PopulateGuarantee(messageToPopulate, nctsCtcMessage);

			PopulateSecurityTraders(messageToPopulate, nctsCtcMessage);

			PopulateItinenary(messageToPopulate, nctsCtcMessage);

			PopulateItems(messageToPopulate, nctsCtcMessage);

			return messageToPopulate;
		}

		/// <summary>
		/// Fills the interchange and BGM data and the declaration-level LOC, TDT, GIS, DTM, FTX,
		/// CNT, MEA and RFF segments. Optional values are either skipped or written with an empty
		/// or null value, depending on the segment.
		/// </summary>
		private void PopulateSimpleHeaderProperties(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			messageToPopulate.Directory = "96B";
			messageToPopulate.MessageType = "CUSDEC";

			messageToPopulate.AssociationAssignedCode = nctsCtcMessage.Message.MessageName;

			string messageDateTime = EdiMessageBase.GenerateDateTimeString(EdiCharacterSetB);
			// The generated string holds a date and a time separated by the IS1 character. The
			// date comes from the text before the first separator and the time from the text after
			// it. If the separator were absent, IndexOf would return -1 and Substring(0, -1) would
			// throw.
			messageToPopulate.Unb.MessageDate = messageDateTime.Substring(0, messageDateTime.IndexOf(EdiCharacterSetB.IS1));
			messageToPopulate.Unb.MessageTime = messageDateTime.Substring(messageDateTime.IndexOf(EdiCharacterSetB.IS1) + 1);

			messageToPopulate.AddReference("ABE", nctsCtcMessage.Message.LocalReferenceNumber);
			messageToPopulate.BeginningOfMessage.DocumentReferenceNumber = nctsCtcMessage.Message.MovementReferenceNumber;
			messageToPopulate.BeginningOfMessage.TypeOfDeclaration = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DeclarationType;
			// Destination country (LOC 36) is added only when it has a value. The agreed-location
			// LOC 14 below is always added, even when every field is null.
			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit?.Declaration?.DestinationCountry))
			{
				Directory96BLocSegment destinationCountry = messageToPopulate.AddPlace();
				destinationCountry.LocationQualifier = "36";
				destinationCountry.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DestinationCountry;
			}
			Directory96BLocSegment agreedLocationOfGoods = messageToPopulate.AddPlace();
			agreedLocationOfGoods.LocationQualifier = "14";
			agreedLocationOfGoods.LocationIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.Declaration.AgreedLocationOfGoods;
			agreedLocationOfGoods.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.AgreedLocationOfGoodsCode;
			agreedLocationOfGoods.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.AgreedLocationOfGoodsLanguage;
			// The authorised-location code goes into the first related-location field of the same
			// LOC 14 segment, not into a segment of its own.
			agreedLocationOfGoods.RelatedLocationOneIdentification.PlaceIdentification =nctsCtcMessage.Message.ReleaseForTransit.Declaration.AuthorisedLocationOfGoodsCode;
			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit?.Declaration?.DispatchCountry))
			{
				Directory96BLocSegment dispatchCountry = messageToPopulate.AddPlace();
				dispatchCountry.LocationQualifier = "35";
				dispatchCountry.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DispatchCountry;
			}
			// LOC 26 for the customs sub-place is always added, whether or not CustomsSubPlace is
			// set.
			Directory96BLocSegment customsSubPlace = messageToPopulate.AddPlace();
			customsSubPlace.LocationQualifier = "26";
			customsSubPlace.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.CustomsSubPlace;

			// Three TDT segments are requested in this order: inland (1), then border (11) from
			// MapBorderTransport, then dispatch (12) from MapDispatchTransport.
			Cusdec96BTdtSegment inlandTransportDetails = messageToPopulate.AddTransportDetails();
			inlandTransportDetails.Qualifier = "1";
			string inlandTransportMode = nctsCtcMessage.Message.ReleaseForTransit.Declaration.InlandTransportMode;
			// A null or empty mode becomes an empty string. Any other value is converted by
			// MapTransportMode and may still come out empty if it does not parse.
			inlandTransportDetails.ModeOfTransport = !string.IsNullOrEmpty(inlandTransportMode) ? MapTransportMode(inlandTransportMode) : string.Empty;
			MapBorderTransport(messageToPopulate, nctsCtcMessage);
			MapDispatchTransport(messageToPopulate, nctsCtcMessage);

			// Containerised is a nullable flag. Only an explicit true writes "1" under indicator
			// 109; null and false both write "0".
			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.Containerised != null && nctsCtcMessage.Message.ReleaseForTransit.Declaration.Containerised.Value)
			{
                messageToPopulate.AddIndicator("109", "1");
			}
			else
			{
                messageToPopulate.AddIndicator("109", "0");
			}
			// Indicator 62 is always added. When NctsReturnCopy is null, the null-conditional call
			// passes null as the value.
			messageToPopulate.AddIndicator("62", nctsCtcMessage.Message.ReleaseForTransit.NctsReturnCopy?.ToString(CultureInfo.InvariantCulture));
			Directory96BLocSegment declarationPlace = messageToPopulate.AddPlace();
			declarationPlace.LocationQualifier = "91";
			declarationPlace.LocationIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DeclarationPlace;
			declarationPlace.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DeclarationPlaceLanguage;
			// DTM 148 is always added and carries null when there is no acceptance date. DTM 182
			// and DTM 137 below are skipped entirely when their dates are missing. All three dates
			// use the yyyyMMdd format, so 5 March 2021 becomes "20210305".
			if (nctsCtcMessage.Message.ReleaseForTransit.AcceptanceDate != null)
			{
				string acceptanceDate = nctsCtcMessage.Message.ReleaseForTransit.AcceptanceDate.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("148", acceptanceDate);
			}
			else
			{
				messageToPopulate.AddDate("148", (string)null);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.IssuingDate != null)
			{
				string issuingDate = nctsCtcMessage.Message.ReleaseForTransit.IssuingDate.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("182", issuingDate);
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureLanguage))
			{
				Directory96BFtxSegment departureLanguage = messageToPopulate.AddFreeText();
				departureLanguage.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureLanguage;
				departureLanguage.SubjectQualifier = "ACB";
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.DocumentLanguage))
			{
				Directory96BFtxSegment declarationLanguage = messageToPopulate.AddFreeText();
				declarationLanguage.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DocumentLanguage;
				declarationLanguage.SubjectQualifier = "ALL";
			}

			// CNT 5 holds the number of items, so Items must be non-null here. PopulateItems later
			// writes one item segment per entry in the same collection.
			messageToPopulate.AddTotal("5", nctsCtcMessage.Message.ReleaseForTransit.Declaration.Items.Count.ToString(CultureInfo.InvariantCulture));

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.TotalNumberOfPackages != null)
			{
                messageToPopulate.AddTotal("11", nctsCtcMessage.Message.ReleaseForTransit.Declaration.TotalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture));
			}

			// A mass of 1234.5 becomes "1234.500": three decimals with a dot separator, because
			// the invariant culture is used. A null mass is written as an empty string, and the
			// AAD qualifier is set in both cases.
			messageToPopulate.TotalGrossMass.TotalMass = nctsCtcMessage.Message.ReleaseForTransit.Declaration.TotalGrossMass == null
				? string.Empty
				: string.Format(CultureInfo.InvariantCulture, "{0:f3}", nctsCtcMessage.Message.ReleaseForTransit.Declaration.TotalGrossMass.Value);
			messageToPopulate.TotalGrossMass.WeightQualifier = "AAD";

			if (nctsCtcMessage.Message.ReleaseForTransit.BindingItinerary != null)
			{
				Directory96BFtxSegment bindingItinerary = messageToPopulate.AddFreeText();
				// The nullable BindingItinerary value is written as invariant text into an FTX
				// with subject ABL. When it is null, no FTX is added.
				bindingItinerary.AddFreeText(nctsCtcMessage.Message.ReleaseForTransit.BindingItinerary.Value.ToString(CultureInfo.InvariantCulture));
				bindingItinerary.SubjectQualifier = "ABL";
			}
			// RFF LAN is always added, even when AuthorisationId is null. RFF AMJ below is added
			// only when the indicator is non-empty.
			messageToPopulate.AddReference("LAN", nctsCtcMessage.Message.ReleaseForTransit.AuthorisationId);

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.DeclarationDate != null)
			{
				string declarationDate = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DeclarationDate.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("137", declarationDate);
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.SpecificCircumstanceIndicator))
			{
				messageToPopulate.AddReference("AMJ", nctsCtcMessage.Message.ReleaseForTransit.Declaration.SpecificCircumstanceIndicator);
			}

			// Safety-and-security header data is handled last, after all other header segments
			// have been requested.
			MapHeaderSafetyAndSecurity(messageToPopulate, nctsCtcMessage);
		}

		/// <summary>
		/// Enum.TryParse accepts either a member name or a numeric string, matching names
		/// case-sensitively. A match is written as the member's integer value, for example a
		/// numeric input "3" yields "3". Input that does not parse yields an empty string.
		/// </summary>
		private static string MapTransportMode(string declarationTransportMode)
		{
			HeliosCtcTransportMode transportMode;
			return !Enum.TryParse(declarationTransportMode, out transportMode) ? string.Empty : ((int)transportMode).ToString();
		}

		/// <summary>
		/// Adds the TDT 12 segment for the departure means of transport: its identity, the language
		/// of that identity, and its nationality.
		/// </summary>
		private static void MapDispatchTransport(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			Cusdec96BTdtSegment dispatchTransportDetails = messageToPopulate.AddTransportDetails();
			dispatchTransportDetails.Qualifier = "12";
			dispatchTransportDetails.IdentityOfMeansOfTransport = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureTransportIdentity;
			dispatchTransportDetails.TransportPlacement.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureTransportIdentityLanguage;
			dispatchTransportDetails.NationalityOfMeansOfTransport = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureTransportCountry;
		}

		/// <summary>
		/// Adds the TDT 11 segment. It carries the border transport mode as a mapped number, the
		/// border transport identity and nationality, and, in TypeOfMeansOfTransport, the mapped
		/// crossing-border mode.
		/// </summary>
		private static void MapBorderTransport(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			Cusdec96BTdtSegment borderTransportDetails = messageToPopulate.AddTransportDetails();
			borderTransportDetails.Qualifier = "11";
			string borderTransportMode = nctsCtcMessage.Message.ReleaseForTransit.Declaration.BorderTransportMode;
			borderTransportDetails.ModeOfTransport = !string.IsNullOrEmpty(borderTransportMode) ? MapTransportMode(borderTransportMode) : string.Empty;
			borderTransportDetails.IdentityOfMeansOfTransport = nctsCtcMessage.Message.ReleaseForTransit.Declaration.BorderTransportId;
			borderTransportDetails.NationalityOfMeansOfTransport = nctsCtcMessage.Message.ReleaseForTransit.Declaration.BorderTransportCountry;

			// The crossing-border mode goes through the same enum conversion as the border mode,
			// so an unparsable value becomes an empty string.
			string crossingBorderTransportMode = nctsCtcMessage.Message.ReleaseForTransit.Declaration.CrossingBorderTransportMode;
			borderTransportDetails.TypeOfMeansOfTransport = !string.IsNullOrEmpty(crossingBorderTransportMode) ? MapTransportMode(crossingBorderTransportMode) : string.Empty;
			borderTransportDetails.TransportPlacement.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.CrossingBorderTransportModeLanguage;
		}

		/// <summary>
		/// Writes a header NAD segment from a party record, with the address language placed in
		/// CountrySubEntityIdentification. PartyNameLine2 is set only when holderIdentity is
		/// non-empty. The principal is the only caller that passes a possibly non-empty value.
		/// </summary>
		private void MapHeaderParty(Cusdec029Message messageToPopulate, NctsMessageNotificationInternalParty party, string qualifier, string holderIdentity)
		{
			Directory96BNadSegment partySegment = messageToPopulate.AddParty();
			partySegment.PartyQualifier = qualifier;
			partySegment.PartyNameLine1 = party.Name;
			partySegment.StreetAndNumberLine1 = party.Street;
			partySegment.CityName = party.City;
			partySegment.Postcode = party.PostCode;
			partySegment.CountryCode = party.Country;
			partySegment.PartyIdentification = party.TradersIdentityNumber;
			partySegment.CountrySubEntityIdentification = party.AddressLanguage;
			if (!string.IsNullOrEmpty(holderIdentity))
			{
				partySegment.PartyNameLine2 = holderIdentity;
			}
		}

		/// <summary>
		/// The security indicator is written as "1" when true and as null when false, and it is
		/// skipped when not set. Everything after the SafetyAndSecurity null check is skipped when
		/// that block is absent.
		/// </summary>
		private static void MapHeaderSafetyAndSecurity(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SecurityIndicator != null)
			{
                messageToPopulate.AddIndicator("187", nctsCtcMessage.Message.ReleaseForTransit.Declaration.SecurityIndicator.Value ? "1" : null);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity == null)
				return;

			// The transport-charges method of payment goes into TextFunction of an FTX with
			// subject PAI, not into the free-text lines.
			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.TransportChargesMop))
			{
				Directory96BFtxSegment transportChargesMop = messageToPopulate.AddFreeText();
				transportChargesMop.TextFunction = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.TransportChargesMop;
				transportChargesMop.SubjectQualifier = "PAI";
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.CommercialReferenceNumber))
			{
				// The message exposes a single FinancialInstitutionInformation segment rather than
				// a list. Its qualifier and branch place are set only when a commercial reference
				// exists.
				Cusdec96BFiiSegment financialInstitutionInformation1 = messageToPopulate.FinancialInstitutionInformation;
				financialInstitutionInformation1.Qualifier = "XX";
                financialInstitutionInformation1.InstitutionBranchPlace = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.CommercialReferenceNumber;
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.ConveyanceReferenceNumber))
			{
				Directory96BFtxSegment conveyanceReferenceNumber = messageToPopulate.AddFreeText();
				conveyanceReferenceNumber.SubjectQualifier = "ACR";
				conveyanceReferenceNumber.TextFunction = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.ConveyanceReferenceNumber;
				// The conveyance reference is written twice, once as the text function and once as
				// a free-text line of the same FTX ACR.
				conveyanceReferenceNumber.AddFreeText(nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.ConveyanceReferenceNumber);
			}

			// Once SafetyAndSecurity is present, these three segments are always added, even if
			// their values are null. LOC 58 holds the place of unloading, NAD TD holds the
			// authorised consignee's identity number, and LOC 9 holds the place of loading.
			Directory96BLocSegment loading = messageToPopulate.AddPlace();
			loading.LocationQualifier = "58";
            loading.LocationIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfUnloading;
			loading.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfUnloadingLanguage;
			Directory96BNadSegment authorizedConsigneePartySegment = messageToPopulate.AddParty();
			authorizedConsigneePartySegment.PartyQualifier = "TD";
			authorizedConsigneePartySegment.PartyIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.AuthorisedConsigneeTradersIdentityNumber;
			Directory96BLocSegment loadingPlace = messageToPopulate.AddPlace();
			loadingPlace.LocationQualifier = "9";
			loadingPlace.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.PlaceOfLoading;
		}
		
		/// <summary>
		/// Adds header NADs for the principal (AF), consignor (CZ) and consignee (CN), in that
		/// order. A party that is null is skipped.
		/// </summary>
		private void PopulateTraders(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.Principal != null)
			{
				// Only the principal passes HolderIdentity, which then lands in that NAD's second
				// name line.
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.Principal, "AF", nctsCtcMessage.Message.ReleaseForTransit.Declaration.HolderIdentity);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.Consignor != null)
			{
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.Consignor, "CZ", string.Empty);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.Consignee != null)
			{
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.Consignee, "CN", string.Empty);
			}
		}

		/// <summary>
		/// Offices are requested in this order: departure (118), transit offices (50) sorted by
		/// Order, destination (45), and the optional return office (168). Departure and destination
		/// are always added.
		/// </summary>
		private void PopulateOffices(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			var departureOffice = messageToPopulate.AddPlace();
			departureOffice.LocationQualifier = "118";
            departureOffice.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DepartureOffice;

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.TransitOffices != null)
			{
                foreach (NctsMessageNotificationInternalDeclarationTransitOffice transitOffice in nctsCtcMessage.Message.ReleaseForTransit.Declaration.TransitOffices.OrderBy(x => x.Order))
				{
					var transitOfficeSegment = messageToPopulate.AddPlace();
					transitOfficeSegment.LocationQualifier = "50";
					transitOfficeSegment.LocationIdentification.PlaceIdentification = transitOffice.Reference;

					// The expected arrival time is written as yyyyMMddHHmm into the first
					// related-location field. For example, 5 March 2021 at 14:05 becomes
					// "202103051405".
					if (transitOffice.Arrival != null)
					{
						string expectedTransitDate = transitOffice.Arrival.Value.ToString("yyyyMMddHHmm");
						transitOfficeSegment.RelatedLocationOneIdentification.PlaceIdentification = expectedTransitDate;
					}
				}
			}

			var destinationOffice = messageToPopulate.AddPlace();
			destinationOffice.LocationQualifier = "45";
            destinationOffice.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.Declaration.DestinationOffice;

			if (nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice != null)
			{
				// The return office's address is spread over the LOC composites. The name and
				// reference go in the first location field. The street and country go in related
				// location one, and the postcode and city in related location two.
				var returnOfficeSegment = messageToPopulate.AddPlace();
				returnOfficeSegment.LocationQualifier = "168";
				returnOfficeSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.ReferenceNumber;
				returnOfficeSegment.LocationIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.Name;
				returnOfficeSegment.RelatedLocationOneIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.Street;
				returnOfficeSegment.RelatedLocationOneIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.Country;
				returnOfficeSegment.RelatedLocationTwoIdentification.PlaceIdentification = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.PostCode;
				returnOfficeSegment.RelatedLocationTwoIdentification.Place = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.City;
				returnOfficeSegment.Language = nctsCtcMessage.Message.ReleaseForTransit.ReturnOffice.AddressLanguage;
			}
		}

		/// <summary>
		/// Writes the control date (DTM 9), the control result code, the controlling party (NAD EI)
		/// and the control date limit (DTM 268). Only the NAD is added without a condition.
		/// </summary>
		private void PopulateControlResult(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if (nctsCtcMessage.Message.ReleaseForTransit.ControlDate != null)
			{
				string controlDate = nctsCtcMessage.Message.ReleaseForTransit.ControlDate.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("9", controlDate);
			}

			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.ControlResultCode))
			{
				// The FTX ADO gets an empty free-text line, and the result code is carried in
				// TextIdentification.
				Directory96BFtxSegment freeText = messageToPopulate.AddFreeText();
				freeText.AddFreeText(string.Empty);
                freeText.TextIdentification = nctsCtcMessage.Message.ReleaseForTransit.ControlResultCode;
				freeText.SubjectQualifier = "ADO";
			}
			
			var controlledByPartySegment = messageToPopulate.AddParty();
			controlledByPartySegment.PartyQualifier = "EI";
            controlledByPartySegment.PartyIdentification = nctsCtcMessage.Message.ReleaseForTransit.ControlledBy;

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.ControlDateLimit != null)
			{
				var controlDateLimit = nctsCtcMessage.Message.ReleaseForTransit.Declaration.ControlDateLimit.Value.ToString("yyyyMMdd");
                messageToPopulate.AddDate("268", controlDateLimit);
			}
		}

		private void PopulateRepresentative(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			// NAD AH is always added, even when the representative name is null. The capacity FTX
			// ACP appears only when a capacity is given.
			Directory96BNadSegment representative = messageToPopulate.AddParty();
			representative.PartyQualifier = "AH";
			representative.PartyNameLine1 = nctsCtcMessage.Message.ReleaseForTransit.Declaration.RepresentativeName;
			if (!string.IsNullOrEmpty(nctsCtcMessage.Message.ReleaseForTransit.Declaration.RepresentativeCapacity))
			{
				Directory96BFtxSegment representativeCapacity = messageToPopulate.AddFreeText();
				representativeCapacity.AddFreeText(nctsCtcMessage.Message.ReleaseForTransit.Declaration.RepresentativeCapacity);
				representativeCapacity.Language = nctsCtcMessage.Message.ReleaseForTransit.Declaration.RepresentativeCapacityLanguage;
				representativeCapacity.SubjectQualifier = "ACP";
			}
		}

		private void PopulateSealsInfo(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			// A null or empty seal list adds neither the CNT 16 count nor any seals. Otherwise the
			// count equals the number of seals, and the seals follow in Order sequence.
			if(nctsCtcMessage.Message.ReleaseForTransit.Declaration.Seals == null || !nctsCtcMessage.Message.ReleaseForTransit.Declaration.Seals.Any()) return;

			messageToPopulate.AddTotal("16", nctsCtcMessage.Message.ReleaseForTransit.Declaration.Seals.Count.ToString(CultureInfo.InvariantCulture));

			foreach (var seal in nctsCtcMessage.Message.ReleaseForTransit.Declaration.Seals.OrderBy(x => x.Order))
			{
				messageToPopulate.AddSeal(seal.Number, seal.Language);
			}
		}

		/// <summary>
		/// Each guarantee becomes one RFF ABL. Each of its details becomes a nested PAC segment
		/// with qualifier 1 holding the reference numbers and access code. A null Guarantees list
		/// on the declaration skips everything, but each guarantee's inner Guarantees list is
		/// dereferenced without a check.
		/// </summary>
		private void PopulateGuarantee(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if(nctsCtcMessage.Message.ReleaseForTransit.Declaration.Guarantees == null) return;

			foreach (var guarantee in nctsCtcMessage.Message.ReleaseForTransit.Declaration.Guarantees.OrderBy(x => x.Order))
			{
				Directory96BRffSegment guaranteeType = messageToPopulate.AddReference("ABL", guarantee.GuaranteeType);

				foreach (var guaranteeDetail in guarantee.Guarantees.OrderBy(x => x.Order))
				{
					Directory96BPacSegment guaranteeTypeAmounts = guaranteeType.AddSupplementaryReference();
					guaranteeTypeAmounts.Qualifier = "1";
					guaranteeTypeAmounts.IdentificationTypeOfPackages1 = guaranteeDetail.ReferenceNumber;
					guaranteeTypeAmounts.IdentificationTypeOfPackages2 = guaranteeDetail.OtherReference;
					guaranteeTypeAmounts.ItemDescription = guaranteeDetail.AccessCode;

					if (guaranteeDetail.ValidForEc != null)
					{
						Directory96BPciSegment validInEc = guaranteeTypeAmounts.AddNewPciSegment();
						validInEc.Qualifier = "19";
						// PCI 19 inverts the flag: ValidForEc true is written as "0" and false as
						// "1". A null value writes no PCI 19.
						validInEc.AddFreeText().AddFreeText(guaranteeDetail.ValidForEc.Value ? "0" : "1");
					}

					// A detail with no non-EC country list ends after its PCI 19. Otherwise each
					// country adds a PCI 28 in Order sequence.
					if (guaranteeDetail.NonEcValidityCountries == null)
						continue;

					foreach (var country in guaranteeDetail.NonEcValidityCountries.OrderBy(x => x.Order))
					{
						Directory96BPciSegment nonEcValidityCountry = guaranteeTypeAmounts.AddNewPciSegment();
						nonEcValidityCountry.Qualifier = "28";
						nonEcValidityCountry.AddFreeText().AddFreeText(country.CountryCode);
					}
				}
			}
		}

		/// <summary>
		/// Items are written in ascending ItemNumber order, whatever order the input list has.
		/// </summary>
		private void PopulateItems(Cusdec029Message to, NctsCtcResponseMessage from)
		{
			foreach (NctsMessageNotificationInternalDeclarationItem item in from.Message.ReleaseForTransit.Declaration.Items.OrderBy(x => x.ItemNumber))
			{
				MapItem(item, to);
			}
		}

		/// <summary>
		/// Builds one CST item segment and fills its sub-segments in a fixed sequence. Each helper
		/// returns without adding anything when its input is null or empty. Gross and net mass are
		/// added only when their nullable values are set.
		/// </summary>
		private void MapItem(NctsMessageNotificationInternalDeclarationItem @from, Cusdec029Message to)
		{
			Cusdec96BCstSegment itemSegment = to.AddItem();
			itemSegment.ItemNumber = from.ItemNumber.ToString();
			itemSegment.CommodityCode = from.CommodityCode;
			itemSegment.TypeOfDeclaration = from.DeclarationType;

			MapGoodsDescription(from, itemSegment);

			if (from.GrossMass != null)
			{
				MapGrossWeight(from.GrossMass.Value, itemSegment);
			}

			if (from.NetMass != null)
			{
				MapNetMass(from.NetMass.Value, itemSegment);
			}

			SetCountryOfDispatch(from.DispatchCountry, itemSegment);
			SetCountryOfDestination(from.DestinationCountry, itemSegment);

			MapCommercialReference(from.CommercialReferenceNumber, itemSegment);
			MapTransportCharges(from.TransportChargesMop, from.UnDangerousGoods, itemSegment);

			MapPreviousAdministrativeReferences(from.PreviousAdministrativeReferences, itemSegment);
			MapPreviousDocuments(from.ProducedDocuments, itemSegment);
			MapSpecialMentions(from.SpecialMentions, itemSegment);

			// The qualifier chooses which item-level Add method MapItemParty uses, so it must be
			// one of CZ, CN, GM or DP.
			MapItemParty("CZ", from.Consignor, itemSegment);
			MapItemParty("CN", from.Consignee, itemSegment);
			MapItemParty("GM", from.SecurityConsignor, itemSegment);
			MapItemParty("DP", from.SecurityConsignee, itemSegment);

			MapContainers(from.Containers, itemSegment);
			MapPackages(from.Packages, itemSegment);
			MapSgiCodes(from.SensitiveGoods, itemSegment);
		}

		/// <summary>
		/// Sensitive-goods entries are written in input order, without sorting. Entries with a null
		/// quantity are skipped, and each remaining quantity is formatted with three decimals, so 2
		/// becomes "2.000".
		/// </summary>
		private void MapSgiCodes(IList<NctsMessageNotificationInternalSensitiveGoods> fromSensitiveGoods, Cusdec96BCstSegment itemToAdd)
		{
			if (fromSensitiveGoods == null || !fromSensitiveGoods.Any())
				return;

			foreach (var goods in fromSensitiveGoods)
			{
				if (goods.Quantity == null) continue;
				
				itemToAdd.AddSgiCode(goods.Quantity.Value.ToString("F3", CultureInfo.InvariantCulture), goods.Code);
			}
		}

		/// <summary>
		/// Each package becomes a PAC with qualifier 6 and the package kind, plus one PCI 28 for
		/// the marks. The piece count is set only when it is present.
		/// </summary>
		private void MapPackages(IList<NctsMessageNotificationInternalDeclarationPackage> fromPackages, Cusdec96BCstSegment itemToAdd)
		{
			if (fromPackages == null || !fromPackages.Any()) 
				return;

			foreach (var packagesType in fromPackages.OrderBy(x => x.Order))
			{
				var packagesSegment = itemToAdd.AddPackage("6", packagesType.Kind, string.Empty);
				if (packagesType.Pieces != null)
				{
					packagesSegment.IdentificationTypeOfPackages1 = packagesType.Pieces.Value.ToString();
				}

				Directory96BPciSegment markAndNumber = packagesSegment.AddNewPciSegment();
				markAndNumber.Qualifier = "28";
				markAndNumber.Language = packagesType.MarksLanguage;
				if (packagesType.Marks == null || packagesType.Marks.Length <= 35)
				{
					markAndNumber.ShippingMarksLine1 = packagesType.Marks;
				}
				else
				{
					markAndNumber.ShippingMarksLine1 = packagesType.Marks.Substring(0, 35);
					markAndNumber.ShippingMarksLine2 = packagesType.Marks.Substring(35);
				}
			}
		}

		/// <summary>
		/// Each container number is passed to AddContainer in Order sequence. A null or empty list
		/// adds nothing.
		/// </summary>
		private void MapContainers(IList<NctsMessageNotificationInternalDeclarationContainer> fromContainers, Cusdec96BCstSegment itemToAdd)
		{
			if (fromContainers == null || !fromContainers.Any())
				return;

			foreach (NctsMessageNotificationInternalDeclarationContainer container in fromContainers.OrderBy(x => x.Order))
			{
				itemToAdd.AddContainer(container.Number);
			}
		}

		/// <summary>
		/// Net mass uses qualifier AAA, and gross mass below uses AAB. Both are written with three
		/// decimals in the invariant culture.
		/// </summary>
		private void MapNetMass(decimal weightValue, Cusdec96BCstSegment itemToAdd)
		{
			Cusdec96BMeaSegment netMass = itemToAdd.AddNetMass();
			netMass.WeightQualifier = "AAA";
			netMass.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
		}

		private void MapGrossWeight(decimal weightValue, Cusdec96BCstSegment itemToAdd)
		{
			Cusdec96BMeaSegment grossMassType = itemToAdd.AddGrossMass();
			grossMassType.WeightQualifier = "AAB";
			grossMassType.TotalMass = weightValue.ToString("F3", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns at once when the party is null. An unknown qualifier throws
		/// InvalidOperationException before any segment is requested. If the chosen Add method
		/// returns null, nothing is written.
		/// </summary>
		private void MapItemParty(string partyQualifier, NctsMessageNotificationInternalParty mapPartyFrom, Cusdec96BCstSegment itemToAdd)
		{
			if (mapPartyFrom == null) return;

			Directory96BNadSegment nadToAdd;
			switch (partyQualifier)
			{
				case "CZ":
					nadToAdd = itemToAdd.AddConsignor();
					break;
				case "CN":
					nadToAdd = itemToAdd.AddConsignee();
					break;
				case "GM":
					nadToAdd = itemToAdd.AddSecurityConsignor();
					break;
				case "DP":
					nadToAdd = itemToAdd.AddSecurityConsignee();
					break;
				default:
					throw new InvalidOperationException(string.Format("Invalid party qualifier {0}", partyQualifier));
			}

			if (nadToAdd == null) return;

			nadToAdd.PartyIdentification = mapPartyFrom.TradersIdentityNumber;
			nadToAdd.PartyNameLine1 = mapPartyFrom.Name;
			nadToAdd.StreetAndNumberLine1 = mapPartyFrom.Street;
			nadToAdd.CityName = mapPartyFrom.City;
			nadToAdd.Postcode = mapPartyFrom.PostCode;
			nadToAdd.CountryCode = mapPartyFrom.Country;
			// The qualifier is written to the NAD here as well, so the segment carries the same
			// code that selected its Add method.
			nadToAdd.PartyQualifier = partyQualifier;
			nadToAdd.CountrySubEntityIdentification = mapPartyFrom.AddressLanguage;
		}

		/// <summary>
		/// Every mention becomes a segment with qualifier 2. Code is compared without a null check,
		/// so each mention must have a non-null Code.
		/// </summary>
		private void MapSpecialMentions(IList<NctsMessageNotificationInternalSpecialMentions> fromSpecialMentions, Cusdec96BCstSegment itemToAdd)
		{
			if (fromSpecialMentions == null || !fromSpecialMentions.Any()) 
				return;

			foreach (var specialMention in fromSpecialMentions.OrderBy(x => x.Order))
			{
				var addedSpecialMention = itemToAdd.AddSpecialMention();
				addedSpecialMention.Qualifier = "2";

				// DG0 and DG1 are matched case-insensitively. For them, TermsOfDelivery is "1"
				// only when IsExportFromEc is exactly "1" and null otherwise, and
				// CodedTermsOfDelivery is always "2". Any other code is written as an ACB remark
				// with its additional information and language.
				if (specialMention.Code.Equals("DG0", StringComparison.InvariantCultureIgnoreCase) ||
					specialMention.Code.Equals("DG1", StringComparison.InvariantCultureIgnoreCase))
				{
					addedSpecialMention.TermsOfDelivery = (specialMention.IsExportFromEc != null && specialMention.IsExportFromEc == "1") ? "1" : null;
					addedSpecialMention.CodedTermsOfDelivery = "2";
				}
				else
				{
					addedSpecialMention.Remarks.SubjectQualifier = "ACB";
					addedSpecialMention.Remarks.TextIdentification = specialMention.Code;
					addedSpecialMention.Remarks.AddFreeText(specialMention.AdditionalInformation);
					addedSpecialMention.Remarks.Language = specialMention.AdditionalInformationLanguage;
				}
			}
		}

		/// <summary>
		/// Splits the description into free-text lines of at most 70 characters, in a single FTX
		/// AAA.
		/// </summary>
		private void MapGoodsDescription(NctsMessageNotificationInternalDeclarationItem from, Cusdec96BCstSegment itemToAdd)
		{
			if (IsNull(from.Description)) return;

			string declarationItemDescription = from.Description;
			var declarationItemDescriptionPosition = 0;

            Directory96BFtxSegment ftxSegment = itemToAdd.AddDescription();

			ftxSegment.SubjectQualifier = "AAA";
			ftxSegment.Language = from.DescriptionLanguage;
			// The loop emits full 70-character chunks while more than 70 characters remain, and
			// the last call emits the rest. For 150 characters this gives 70, 70 and 10. For
			// exactly 140 it gives 70 and 70, with no empty trailing line.
			while (declarationItemDescriptionPosition + 70 < declarationItemDescription.Length)
			{
				ftxSegment.AddFreeText(declarationItemDescription.Substring(declarationItemDescriptionPosition, 70));

				declarationItemDescriptionPosition += 70;
			}
			ftxSegment.AddFreeText(declarationItemDescription.Substring(declarationItemDescriptionPosition, declarationItemDescription.Length - declarationItemDescriptionPosition));
		}

		/// <summary>
		/// Each produced document is added with its type, reference and other information. The two
		/// language fields are set afterwards on the returned segment.
		/// </summary>
		private void MapPreviousDocuments(IList<NctsMessageNotificationInternalDocument> declarationItemProducedDocuments, Cusdec96BCstSegment itemToAdd)
		{
			if (declarationItemProducedDocuments == null || !declarationItemProducedDocuments.Any()) 
				return;

			foreach(var producedDocument in declarationItemProducedDocuments.OrderBy(p => p.Order))
			{
				var docSegment = itemToAdd.AddProducedDocument(producedDocument.Type, producedDocument.Reference, producedDocument.OtherInformation);
                docSegment.DocumentReferenceLanguage = producedDocument.ReferenceLanguage;
				docSegment.ComplimentOfInformationLanguage = producedDocument.OtherInformationLanguage;
			}
		}

		/// <summary>
		/// Previous administrative references go through AddPreviousDocument with only type and
		/// reference. The other information and both languages are assigned afterwards.
		/// </summary>
		private void MapPreviousAdministrativeReferences(IList<NctsMessageNotificationInternalDocument> fromPreviousAdministrativeReferences, Cusdec96BCstSegment itemToAdd)
		{
			if (fromPreviousAdministrativeReferences == null || !fromPreviousAdministrativeReferences.Any()) 
				return;

			foreach (var previousDocument in fromPreviousAdministrativeReferences.OrderBy(p => p.Order))
			{
				var prevDocSegment = itemToAdd.AddPreviousDocument(previousDocument.Type, previousDocument.Reference);
				prevDocSegment.DocumentReferenceLanguage = previousDocument.ReferenceLanguage;
				prevDocSegment.ComplimentOfInformation = previousDocument.OtherInformation;
                prevDocSegment.ComplimentOfInformationLanguage = previousDocument.OtherInformationLanguage;
			}
		}

		/// <summary>
		/// The commercial reference is written through AddControlResult as an FTX with subject IND,
		/// holding the reference as one free-text line.
		/// </summary>
		private void MapCommercialReference(string fromCommercialReferenceNumber, Cusdec96BCstSegment itemToAdd)
		{
			if(IsNull(fromCommercialReferenceNumber)) return;

			Directory96BFtxSegment declarationItemCommercialRefText = itemToAdd.AddControlResult();

			declarationItemCommercialRefText.SubjectQualifier = "IND";
			declarationItemCommercialRefText.AddFreeText(fromCommercialReferenceNumber);
		}

		/// <summary>
		/// TDT 10 is added only when transport charges are present. A UN dangerous-goods code given
		/// without charges is therefore not written.
		/// </summary>
		private void MapTransportCharges(string fromTransportCharges, string fromUnDangerousGoods, Cusdec96BCstSegment itemToAdd)
		{
			if (IsNull(fromTransportCharges)) return;

			Cusdec96BTdtSegment declarationItemTransportType = itemToAdd.AddCharges();

			declarationItemTransportType.Qualifier = "10";
			if (!string.IsNullOrEmpty(fromTransportCharges))
			{
				declarationItemTransportType.TypeOfMeansOfTransport = fromTransportCharges;
			}
			if (!string.IsNullOrEmpty(fromUnDangerousGoods))
			{
				declarationItemTransportType.IdentityOfMeansOfTransport = fromUnDangerousGoods;
			}
		}

		/// <summary>
		/// Item-level dispatch (LOC 35) and destination (LOC 36) use the same qualifiers as the
		/// header-level country segments.
		/// </summary>
		private void SetCountryOfDispatch(string fromCountry, Cusdec96BCstSegment item)
		{
			if (IsNull(fromCountry)) return;

			Directory96BLocSegment declarationItemCountryOfDispatch = item.AddCountryOfDispatch();
			declarationItemCountryOfDispatch.LocationQualifier = "35";
			declarationItemCountryOfDispatch.AddLocationIdentification().PlaceIdentification = fromCountry;
		}

		private void SetCountryOfDestination(string fromCountry, Cusdec96BCstSegment item)
		{
			if (IsNull(fromCountry)) return;

			Directory96BLocSegment declarationItemCountryOfDestination = item.AddCountryOfDestination();
			declarationItemCountryOfDestination.LocationQualifier = "36";
			declarationItemCountryOfDestination.AddLocationIdentification().PlaceIdentification = fromCountry;
		}

		/// <summary>
		/// Returns true for both null and empty strings, so every helper that uses it treats "" the
		/// same as a missing value.
		/// </summary>
		private bool IsNull(string propertyToCheckForNull)
		{
			if (string.IsNullOrEmpty(propertyToCheckForNull)) return true;

			return false;
		}

		/// <summary>
		/// Adds NADs for the carrier (GA), the security consignor (GL) and the security consignee
		/// (UC), in that order. It runs only when a SafetyAndSecurity block exists, and skips each
		/// party that is null.
		/// </summary>
		private void PopulateSecurityTraders(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity == null)
				return;

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Carrier != null)
			{
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Carrier, "GA", string.Empty);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Consignor != null)
			{
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Consignor, "GL", string.Empty);
			}

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Consignee != null)
			{
				MapHeaderParty(messageToPopulate, nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.Consignee, "UC", string.Empty);
			}
		}

		/// <summary>
		/// Routing countries are added in Order sequence, and only when SafetyAndSecurity exists
		/// and the list is non-empty.
		/// </summary>
		private void PopulateItinenary(Cusdec029Message messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
		{
			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity == null)
				return;

			if (nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.RoutingCountries != null && nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.RoutingCountries.Any())
			{
				foreach (NctsMessageNotificationInternalDeclarationCountry itineraryCountry in nctsCtcMessage.Message.ReleaseForTransit.Declaration.SafetyAndSecurity.RoutingCountries.OrderBy(x => x.Order))
				{
					messageToPopulate.AddRoutingCountry(itineraryCountry.CountryCode);
				}
			}
		}
	}
}
