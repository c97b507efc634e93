/*
 * Turns a CtcDeclarationReportData into one object of display strings and flags for an unloading
 * permission report. GetTadHeaderInformation is the single entry point: it copies scalar fields,
 * turns nullable numeric indicators into strings or booleans, and passes each nested party, list
 * or location to a private static Format helper. Most list helpers sort entries by SequenceNumber,
 * join the parts of each entry with spaces, close each entry with a semicolon, and strip
 * whitespace and semicolons from the ends of the result. A null input to any helper yields null,
 * while an empty list yields an empty string. The helpers share no state, so the order in which
 * they are called does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;

namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5UnloadingPermissionReport
{
    /// <summary>
    /// Holds only strings and booleans, so a report layout can bind to ready-made text. Values are
    /// filled by GetTadHeaderInformation, because most setters are private.
    /// </summary>
    public class UnloadingPermissionReportObject
    {
        /// <summary>
        /// TirCarnetNumber, Security, ReportTitle and TotalNetMass keep public setters, so code
        /// outside this class can overwrite them after GetTadHeaderInformation returns. Every other
        /// property can only be set inside the class.
        /// </summary>
        public string TirCarnetNumber { get; set; }
        public string Security { get; set; }
        public string MovementReferenceNumber { get; private set; }
        /// <summary>
        /// True only when the source indicator has a value equal to 1. A null source or any other
        /// number gives false.
        /// </summary>
        public bool ReducedDataSetIndicator { get; private set; }
        public string ReportTitle { get; set; }
        public string LocalReferenceNumber { get; private set; }
        public string DeclarationType { get; private set; }
        public string DeclarationAdditionalType { get; private set; }
        public string Consignor { get; private set; }
        public string ConsignorTin { get; private set; }
        public string ConsignorContactPerson { get; private set; }
        public string Representative { get; private set; }
        public string RepresentativeTin { get; private set; }
        public string RepresentativeContactPerson { get; private set; }
        public string Carrier { get; private set; }
        public string CarrierTin { get; private set; }
        public string CarrierContactPerson { get; private set; }
        public string NumberOfItems { get; private set; }
        public string NumberOfPackages { get; private set; }
        public string TotalGrossMass { get; private set; }
        public string TotalNetMass { get; set; }
        public string Consignee { get; private set; }
        public string ConsigneeTin { get; private set; }
        public string CountryOfDispatch { get; private set; }
        public string CountryOfDestination { get; private set; }
        public string IdentityAtDeparture { get; private set; }
        public string NationalityAtDeparture { get; private set; }
        public string Principal { get; private set; }
        public string PrincipalTin { get; private set; }
        public string PrincipalContactPerson { get; private set; }
        public string Guarantee { get; private set; }
        public string GuaranteeType { get; private set; }
		public string OfficeOfDestination { get; private set; }
        public string OfficeOfDeparture { get; private set; }
	    /// <summary>
	    /// For each transport equipment entry, its seal identifiers followed by its declared goods
	    /// item numbers, as built by FormatSeals.
	    /// </summary>
	    public string Seals { get; private set; }
		public string Authorisation { get; private set; }
        /// <summary>
        /// Same rule as ReducedDataSetIndicator: true only for a source value of 1.
        /// </summary>
        public bool BindingItinerary { get; private set; }
        public string SpecificCircumstanceIndicator { get; private set; }
        /// <summary>
        /// Control result code and text joined by a hyphen. C# string concatenation treats null as
        /// empty, so a missing part still leaves the hyphen: code A1 with no text gives "A1-".
        /// </summary>
        public string Result { get; private set; }
        public string SerialNumber { get; private set; }
        /// <summary>
        /// Control result date written as yyyy-MM-dd, or null when no date is given.
        /// </summary>
        public string ResultLimit { get; private set; }
        public string CustomsOfficeOfTransit { get; private set; }
        public string CustomsOfficeOfExitForTransit { get; private set; }
        public string AdditionalSupplyChainActor { get; private set; }
        public string DepartureTransportMeans { get; private set; }
        public string ActiveBorderTransportMeans { get; private set; }
        /// <summary>
        /// Container identifiers with seal counts, not seal numbers; see FormatTransportEquipment.
        /// </summary>
        public string TransportEquipment { get; private set; }
        /// <summary>
        /// True when at least one equipment entry has one or more seals; false for a null or empty
        /// equipment list.
        /// </summary>
        public bool TransportEquipmentContainer { get; private set; }
        /// <summary>
        /// The first non-empty conveyance reference in list order, not sorted by sequence number.
        /// Null when no entry has one.
        /// </summary>
        public string ActiveBorderTransportMeansConveyanceReference { get; private set; }
        public string PreviousDocuments { get; private set; }
        public string SupportingDocuments { get; private set; }
        public string UniqueConsignmentReference { get; private set; }
        public string PlaceOfLoading { get; private set; }
        public string PlaceOfUnloading { get; private set; }
        public string InlandModeOfTransport { get; private set; }
        public string ModeOfTransportAtTheBorder { get; private set; }
        public string TransportDocument { get; private set; }
        public string AdditionalReference { get; private set; }
        public string AdditionalInformation { get; private set; }
        public string TransportChargesMethodOfPayment { get; private set; }
        public string LocationOfGoods { get; private set; }
        public string LocationOfGoodsContactPerson { get; private set; }
        public string CountryOfRoutingOfConsignment { get; private set; }

        /// <summary>
        /// Builds the whole report object in one object initializer. Party blocks differ in layout:
        /// the consignor (taken from Exporter) and the principal are formatted one part per line,
        /// while the consignee, representative and carrier go on a single line. Contact persons are
        /// read only after a null check on the party, because the helper takes the contact details
        /// rather than the party. Masses go through ?. so a missing mass stays null. The equipment
        /// list is read by three members: FormatTransportEquipment, FormatSeals and the container
        /// flag.
        /// </summary>
        public static UnloadingPermissionReportObject GetTadHeaderInformation(CtcDeclarationReportData reportData)
        {
            // FormatPlaceOfAction serves both loading and unloading, since it accepts either as
            // CtcPlaceOfLoadingReportData. The goods-location contact uses ?., so a missing
            // location reaches FormatPartyContactPerson as null and comes back as null. The
            // nullable security and transport-mode codes become their ToString text, or null.
            var retVal = new UnloadingPermissionReportObject
            {
                LocalReferenceNumber = reportData.LocalReferenceNumber,
                DeclarationAdditionalType = reportData.DeclarationAdditionalType,
                BindingItinerary = (reportData.BindingItinerary.HasValue && reportData.BindingItinerary.Value == 1),
                TirCarnetNumber = reportData.CarnetNumber,
                Security = (reportData.SecurityIndicator.HasValue ? reportData.SecurityIndicator.Value.ToString(): null) ,
                UniqueConsignmentReference = reportData.UniqueConsignmentReference,
                ReducedDataSetIndicator = (reportData.ReducedDatasetIndicator.HasValue && reportData.ReducedDatasetIndicator.Value == 1),
                SpecificCircumstanceIndicator = reportData.SpecificCircumstances,
                PlaceOfLoading = FormatPlaceOfAction(reportData.PlaceOfLoading),
                PlaceOfUnloading = FormatPlaceOfAction(reportData.PlaceOfUnloading),
                MovementReferenceNumber = reportData.MovementReferenceNumber,
                DeclarationType = reportData.DeclarationType,
                ConsignorTin = reportData.Exporter?.TradersIdentityNumber,
                Consignor = FormatParty(reportData.Exporter, false),
                ConsignorContactPerson = reportData.Exporter != null ? FormatPartyContactPerson(reportData.Exporter.ContactDetails) : null,
                NumberOfItems = reportData.TotalNumberOfHouseConsignmentItems.ToString(),
                NumberOfPackages = reportData.TotalPackages.ToString(),
                ConsigneeTin = reportData.Consignee?.TradersIdentityNumber,
                Consignee = FormatParty(reportData.Consignee, true),
                CountryOfDispatch = reportData.DispatchCountry,
                CountryOfDestination = reportData.DestinationCountry,
                NationalityAtDeparture = reportData.DepartureTransportMeansNationality,
                IdentityAtDeparture = reportData.DepartureTransportMeansIdentificationNumber,
                TotalGrossMass = reportData.GrossMass?.ToString(),
                TotalNetMass = reportData.NetMass?.ToString(),
                PrincipalTin = reportData.Principal?.TradersIdentityNumber,
                Principal = FormatParty(reportData.Principal, false),
                PrincipalContactPerson = reportData.Principal != null ? FormatPartyContactPerson(reportData.Principal.ContactDetails) : null,
                RepresentativeTin = reportData.Representative?.TradersIdentityNumber,
                Representative = FormatParty(reportData.Representative, true),
                RepresentativeContactPerson = reportData.Representative != null ? FormatPartyContactPerson(reportData.Representative.ContactDetails) : null,
                CarrierTin = reportData.Carrier?.TradersIdentityNumber,
                Carrier = FormatParty(reportData.Carrier, true),
                CarrierContactPerson = reportData.Carrier != null ? FormatPartyContactPerson(reportData.Carrier.ContactDetails) : null,
                AdditionalSupplyChainActor = FormatSupplyChainActor(reportData.AdditionalSupplyChainActors),
                DepartureTransportMeans = FormatDepartureTransport(reportData.DepartureTransportationMeans),
                ActiveBorderTransportMeans = FormatActiveBorderTransportMeans(reportData.MeansOfTransportAtBorder),
                ActiveBorderTransportMeansConveyanceReference = reportData.MeansOfTransportAtBorder?.FirstOrDefault(x => !string.IsNullOrEmpty(x.ConveyanceReferenceNumber))?.ConveyanceReferenceNumber,
                TransportEquipment = FormatTransportEquipment(reportData.TransportEquipment),
                TransportEquipmentContainer = reportData.TransportEquipment?.Any(x => x.Seals != null && x.Seals.Any()) ?? false,
                OfficeOfDeparture = reportData.CustomsOfficeOfDeparture,
                GuaranteeType = reportData.GuaranteeType,
                Guarantee = FormatGuarantee(reportData.Guarantees),
                OfficeOfDestination = reportData.CustomsOfficeOfDestination,
                Result = reportData.ControlResultCode + "-" + reportData.ControlResultText,
                Seals = FormatSeals(reportData.TransportEquipment),
				ResultLimit = reportData.ControlResultDate?.ToString("yyyy-MM-dd"),
                CustomsOfficeOfTransit = FormatCustomsOfficeOfTransit(reportData.CustomsOfficesOfTransitDeclared),
                CustomsOfficeOfExitForTransit = FormatCustomsOfficeOfExitTransit(reportData.DeclaredExitTransitOffices),
                Authorisation = FormatAuthorisations(reportData.Authorisations),
                PreviousDocuments = FormatPreviousDocuments(reportData.PreviousDocuments),
                SupportingDocuments = FormatSupportingDocuments(reportData.SupportingDocuments),
                InlandModeOfTransport = (reportData.InlandTransportMode.HasValue ? reportData.InlandTransportMode.Value.ToString(): null),
                ModeOfTransportAtTheBorder = (reportData.BorderTransportMode.HasValue ? reportData.BorderTransportMode.Value.ToString(): null),
                TransportDocument = FormatTransportDocument(reportData.TransportDocument),
                AdditionalInformation = FormatAdditionalInformation(reportData.AdditionalInformation),
                AdditionalReference = FormatAdditionalReference(reportData.AdditionalReferences),
                TransportChargesMethodOfPayment = reportData.TransportChargesMethodOfPayment,
                LocationOfGoods = FormatLocationOfGoods(reportData.GoodsLocation),
                LocationOfGoodsContactPerson = FormatPartyContactPerson(reportData.GoodsLocation?.ContactPerson),
                CountryOfRoutingOfConsignment = FormatRoutingCountry(reportData.RoutingCountries)
            };
            return retVal;
        }

        /// <summary>
        /// Joins exit office reference numbers in sequence order with "; ". Each entry is appended
        /// without an emptiness check, and interpolation turns a null reference into an empty
        /// string, so such an entry still adds its separator. Example: references X then Y build
        /// "X; Y; ", which the trims reduce to "X; Y".
        /// </summary>
        private static string FormatCustomsOfficeOfExitTransit(List<CtcDeclaredExitTransitOfficeReportData> reportDataDeclaredExitTransitOffices)
        {
            if (reportDataDeclaredExitTransitOffices == null) return null;
            StringBuilder sb = new StringBuilder();
            // LINQ OrderBy is stable, so offices with equal sequence numbers keep their list
            // order.
            foreach (var declaredExitOf in reportDataDeclaredExitTransitOffices.OrderBy(x => x.SequenceNumber))
            {
                sb.Append($"{declaredExitOf .ReferenceNumber}");
                sb.Append("; ");
            }
            // Trim runs first to drop the trailing space, which leaves the final ';' at the end
            // for Trim(';') to remove. Reversing the two calls would leave "X; Y;".
            return sb.ToString().Trim().Trim(';');
        }
        /// <summary>
        /// Each country gets a leading space and a trailing ';' with no space after it. Example: AA
        /// at sequence 1 and BB at sequence 2 build " AA; BB;", which Trim and then Trim(';') turn
        /// into "AA; BB".
        /// </summary>
        private static string FormatRoutingCountry(List<CtcRoutingCountryReportData> reportDataRoutingCountries)
        {
            if (reportDataRoutingCountries == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (var routingCountry in reportDataRoutingCountries.OrderBy(x=>x.SequenceNumber))
            {
                sb.Append($" {routingCountry.Country}");
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lays out the goods location over several lines, adding each field only when it is
        /// non-empty. The identifiers go on the first line. The customs office reference, when
        /// present, gets a line of its own. Coordinates continue on the current line, which is
        /// either the line after that reference or the identifier line. The EORI, the street
        /// address and the postcode address follow on later lines. The breaks after the
        /// coordinates, the EORI and the street address are always written.
        /// </summary>
        private static string FormatLocationOfGoods(CtcGoodsLocationReportData reportDataGoodsLocation)
        {
            if (reportDataGoodsLocation == null) return null;
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.LocationType))
            {
                sb.Append($"{reportDataGoodsLocation.LocationType}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.IdentificationQualifier))
            {
                sb.Append($" {reportDataGoodsLocation.IdentificationQualifier}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AuthorisationNumber))
            {
                sb.Append($" {reportDataGoodsLocation.AuthorisationNumber}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AdditionalIdentifier))
            {
                sb.Append($" {reportDataGoodsLocation.AdditionalIdentifier}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.UNLocode))
            {
                sb.Append($" {reportDataGoodsLocation.UNLocode}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.CustomsOfficeReferenceNumber))
            {
                // The leading \r\n starts a new line and AppendLine ends it, so the coordinates
                // appended next begin on a fresh line. The break inside the string is always \r\n,
                // while AppendLine uses Environment.NewLine.
                sb.AppendLine($"\r\n{reportDataGoodsLocation.CustomsOfficeReferenceNumber}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Latitude))
            {
                sb.Append($"{reportDataGoodsLocation.Latitude}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Longitude))
            {
                sb.Append($" {reportDataGoodsLocation.Longitude}");
            }
            // Always ends the coordinates line, even when no coordinates were written.
            sb.AppendLine();
            
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Eori))
            {
                sb.Append($"{reportDataGoodsLocation.Eori}");
            }
            // Always written, so an empty EORI still leaves an empty line before the street
            // address.
            sb.AppendLine();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressStreet))
            {
                sb.Append($"{reportDataGoodsLocation.AddressStreet}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressPostCode))
            {
                sb.Append($" {reportDataGoodsLocation.AddressPostCode}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressCity))
            {
                sb.Append($" {reportDataGoodsLocation.AddressCity}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressCountry))
            {
                sb.Append($" {reportDataGoodsLocation.AddressCountry}");
            }
            // Ends the street address line; the postcode-address fields form the last line.
            sb.AppendLine();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressHouseNumber))
            {
                sb.Append($"{reportDataGoodsLocation.PostCodeAddressHouseNumber}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressPostCode))
            {
                sb.Append($" {reportDataGoodsLocation.PostCodeAddressPostCode}");
            }
            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressCountry))
            {
                sb.Append($" {reportDataGoodsLocation.PostCodeAddressCountry}");
            }
            

            // Trim removes whitespace and line breaks only at both ends. A location with only
            // PostCodeAddressHouseNumber H builds three line breaks followed by H and returns just
            // "H", but empty lines between filled ones stay.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Each reference becomes its bracketed type and its number, in sequence order, closed with
        /// "; ". The type is written with a space on both sides and the number with its own leading
        /// space, so type T with number N appears as "[T]  N". Only the spaces at the outer ends
        /// are trimmed.
        /// </summary>
        private static string FormatAdditionalReference(List<CtcDeclarationDocumentReportData> reportDataAdditionalReference)
        {
            if (reportDataAdditionalReference == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (var additionalReference in reportDataAdditionalReference.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(additionalReference.Type))
                {
                    sb.Append($" [{additionalReference.Type}] ");
                }
                if (!string.IsNullOrEmpty(additionalReference.ReferenceNumber))
                {
                    sb.Append($" {additionalReference.ReferenceNumber}");
                }
                // The separator is added even when both fields are empty, so such an entry leaves
                // a bare ';' between its neighbours. Only separators at either end of the result
                // are trimmed.
                sb.Append("; ");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Same shape as FormatAdditionalReference, with code and text instead. Code C1 with text
        /// T1 followed by code C2 with text T2 build " [C1] T1; [C2] T2;", which is trimmed to
        /// "[C1] T1; [C2] T2".
        /// </summary>
        private static string FormatAdditionalInformation(List<CtcDeclarationAdditionalInformationReportData> reportDataAdditionalInformation)
        {
            if (reportDataAdditionalInformation == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (var additionalInformation in reportDataAdditionalInformation.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(additionalInformation.Code))
                {
                    sb.Append($" [{additionalInformation.Code}]");
                }
                if (!string.IsNullOrEmpty(additionalInformation.Text))
                {
                    sb.Append($" {additionalInformation.Text}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists transport documents in sequence order as "[type] reference", separated by ';' plus
        /// the next entry's leading space. It takes the same CtcDeclarationDocumentReportData list
        /// type as FormatAdditionalReference.
        /// </summary>
        private static string FormatTransportDocument(List<CtcDeclarationDocumentReportData> reportDataTransportDocument)
        {
            if (reportDataTransportDocument == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (var transportDocument in reportDataTransportDocument.OrderBy(x => x.SequenceNumber))
            {

                if (!string.IsNullOrEmpty(transportDocument.Type))
                {
                    sb.Append($" [{transportDocument.Type}]");
                }
                if (!string.IsNullOrEmpty(transportDocument.ReferenceNumber))
                {
                    sb.Append($" {transportDocument.ReferenceNumber}");
                }
                
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Puts UNLocode, country and location each on its own line, skipping empty ones. Trim then
        /// drops the break left by the last AppendLine. Example: only country AA and location L
        /// give "AA" and "L" on two lines.
        /// </summary>
        private static string FormatPlaceOfAction(CtcPlaceOfLoadingReportData reportDataPlaceOfLoading)
        {
            if(reportDataPlaceOfLoading == null) return null;

            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(reportDataPlaceOfLoading.UNLocode))
            {
                sb.AppendLine(reportDataPlaceOfLoading.UNLocode);
            }

            if (!string.IsNullOrEmpty(reportDataPlaceOfLoading.Country))
            {
                sb.AppendLine(reportDataPlaceOfLoading.Country);
            }

            if (!string.IsNullOrEmpty(reportDataPlaceOfLoading.Location))
            {
                sb.AppendLine(reportDataPlaceOfLoading.Location);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Walks guarantees in list order, without sorting by sequence number. Each guarantee is
        /// its bracketed type followed by either OtherGuaranteeReference, which takes precedence,
        /// or all non-empty reference numbers. Every branch ends the entry with ';'. Example: type
        /// 1 with references R1 and R2 and no other reference gives "[1] R1 R2".
        /// </summary>
        private static string FormatGuarantee(List<CtcGuaranteeReportData> reportDataGuarantees)
        {
            if (reportDataGuarantees == null) return null;
            
            StringBuilder sb = new StringBuilder();
            foreach (var guarantee in reportDataGuarantees)
            {
                if (!string.IsNullOrEmpty(guarantee.GuaranteeType))
                {
                    sb.Append($" [{guarantee.GuaranteeType}]");
                }
                if (!string.IsNullOrEmpty(guarantee.OtherGuaranteeReference))
                {
                    sb.Append($" {guarantee.OtherGuaranteeReference}");
                    sb.Append(";");
                }
                else if (guarantee.GuaranteeReferences?.Any() ?? false)
                {
                        foreach (CtcGuaranteeReferenceReportData reference in guarantee.GuaranteeReferences)
                        {
                            if (!string.IsNullOrEmpty(reference.ReferenceNumber))
                            {
                                sb.Append($" {reference.ReferenceNumber}");
                            }
                        }
                    sb.Append(";");
                }
                else
                {
                    // A guarantee with neither kind of reference still closes its entry, so its
                    // type, if any, stays separated from the next guarantee.
                    sb.Append(";");
                }
            }
            return sb.ToString().Trim().Trim(';');
        }

        private static string FormatSupportingDocuments(List<CtcDeclarationSupportingDocumentReportData> reportDataSupportingDocuments)
        {
            if (reportDataSupportingDocuments == null) return null;

            StringBuilder sb = new StringBuilder();
            foreach (var supportingDocument in reportDataSupportingDocuments.OrderBy(x => x.SequenceNumber))
            {

                if (!string.IsNullOrEmpty(supportingDocument.Type))
                {
                    sb.Append($" [{supportingDocument.Type}]");
                }
                if (!string.IsNullOrEmpty(supportingDocument.ReferenceNumber))
                {
                    sb.Append($" {supportingDocument.ReferenceNumber}");
                }
                if (supportingDocument.DocumentLineItemNumber.HasValue)
                {
                    sb.Append($" {supportingDocument.DocumentLineItemNumber}");
                }
                if (!string.IsNullOrEmpty(supportingDocument.ComplementOfInformation))
                {
                    sb.Append($" {supportingDocument.ComplementOfInformation}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Uses the supporting-document layout without a line item number: "[type] reference
        /// complement", ordered by sequence number and separated by ';'.
        /// </summary>
        private static string FormatPreviousDocuments(List<CtcPreviousDocumentReportData> previousDocuments)
        {
            if (previousDocuments == null) return null;

            StringBuilder sb = new StringBuilder();
            foreach (var previousDocument in previousDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(previousDocument.Type))
                {
                    sb.Append($" [{previousDocument.Type}]");
                }
                if (!string.IsNullOrEmpty(previousDocument.ReferenceNumber))
                {
                    sb.Append($" {previousDocument.ReferenceNumber}");
                }
                if (!string.IsNullOrEmpty(previousDocument.ComplementOfInformation))
                {
                    sb.Append($" {previousDocument.ComplementOfInformation}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Walks equipment in list order and writes the container identifier followed by the number
        /// of seals. The seal identifiers themselves are listed by FormatSeals. Example: container
        /// C1 with two seals, followed by an entry with neither container nor seals, builds " C1
        /// 2;;", and Trim(';') strips both trailing semicolons to give "C1 2".
        /// </summary>
        private static string FormatTransportEquipment(List<CtcTransportEquipmentReportData> reportDataTransportEquipment)
        {
            if (reportDataTransportEquipment == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var transportEquipment in reportDataTransportEquipment)
            {
                if (!string.IsNullOrEmpty(transportEquipment.ContainerIdentificationNumber))
                {
                    sb.Append($" {transportEquipment.ContainerIdentificationNumber}");
                }
                if (transportEquipment.Seals != null && transportEquipment.Seals.Any())
                {
                    sb.Append($" {transportEquipment.Seals.Count}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// For each border transport entry, in sequence order, writes the customs office reference,
        /// the bracketed identification type, the identification number and the nationality. Each
        /// part gets a leading space and is skipped when empty. The nullable identification type is
        /// interpolated directly, so the ToString text of its value goes inside the brackets.
        /// </summary>
        private static string FormatActiveBorderTransportMeans(List<CtcDeclarationBorderTransportMeansReportData> reportDataMeansOfTransportAtBorder)
        {
            if (reportDataMeansOfTransportAtBorder == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var borderTransport in reportDataMeansOfTransportAtBorder.OrderBy(x => x.SequenceNumber))
            {

                if (!string.IsNullOrEmpty(borderTransport.CustomsOfficeReferenceNumber))
                {
                    sb.Append($" {borderTransport.CustomsOfficeReferenceNumber}");
                }
                if (borderTransport.IdentificationType.HasValue)
                {
                    sb.Append($" [{borderTransport.IdentificationType}]");
                }
                if (!string.IsNullOrEmpty(borderTransport.IdentificationNumber))
                {
                    sb.Append($" {borderTransport.IdentificationNumber}");
                }
                if (!string.IsNullOrEmpty(borderTransport.Nationality))
                {
                    sb.Append($" {borderTransport.Nationality}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Builds "[type] number nationality" for each departure means, in sequence order, joined
        /// with "; ". Unlike most helpers it adds a space only before a part that follows
        /// something: the number gets one when a type was written, and the nationality when a
        /// number was present. Example: type 30, number N1 and nationality AA give "[30] N1 AA".
        /// </summary>
        private static string FormatDepartureTransport(List<CtcDeclarationTransportMeansReportData> reportDataDepartureTransportationMeans)
        {
            if (reportDataDepartureTransportationMeans == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var departureTransportMeans in reportDataDepartureTransportationMeans.OrderBy(x => x.SequenceNumber))
            {
                if (departureTransportMeans.IdentificationType != null)
                {
                    sb.Append($"[{departureTransportMeans.IdentificationType.Value.ToString()}]");
                }
                if (!string.IsNullOrEmpty(departureTransportMeans.IdentificationNumber))
                {
                    sb.Append(departureTransportMeans.IdentificationType!=null ? $" {departureTransportMeans.IdentificationNumber}" : $"{departureTransportMeans.IdentificationNumber}");
                }
                if (!string.IsNullOrEmpty(departureTransportMeans.Nationality))
                {
                    sb.Append(string.IsNullOrEmpty(departureTransportMeans.IdentificationNumber) ? $"{departureTransportMeans.Nationality}" : $" {departureTransportMeans.Nationality}");
                }
                sb.Append("; ");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Walks actors in list order and writes each as "[role] identifier", adding the space only
        /// when a role comes before the identifier, joined by "; ". Example: role R1 with
        /// identifier I1, then an actor with only identifier I2, gives "[R1] I1; I2".
        /// </summary>
        private static string FormatSupplyChainActor(List<CtcDeclarationSupplyChainActorReportData> reportDataAdditionalSupplyChainActors)
        {
            if (reportDataAdditionalSupplyChainActors == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var supplyChainActor in reportDataAdditionalSupplyChainActors)
            {
                if (!string.IsNullOrEmpty(supplyChainActor.Role))
                {
                    sb.Append($"[{supplyChainActor.Role}]");
                }
                if (!string.IsNullOrEmpty(supplyChainActor.IdentificationNumber))
                {
                    sb.Append(string.IsNullOrEmpty(supplyChainActor.Role) ? $"{supplyChainActor.IdentificationNumber}" : $" {supplyChainActor.IdentificationNumber}");
                }
                sb.Append("; ");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Joins the contact name, phone number and email on one line with single spaces, skipping
        /// empty fields. Null details give null; details whose three fields are all empty give an
        /// empty string. Used for the consignor, principal, representative, carrier and
        /// goods-location contacts.
        /// </summary>
        private static string FormatPartyContactPerson(CtcDeclarationContactPersonReportData exporterContactDetails)
        {
            if (exporterContactDetails == null) return null;
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(exporterContactDetails.ContactName))
            {
                sb.Append($" {exporterContactDetails.ContactName}");
            }
            if (!string.IsNullOrEmpty(exporterContactDetails.ContactPhoneNumber))
            {
                sb.Append($" {exporterContactDetails.ContactPhoneNumber}");
            }
            if (!string.IsNullOrEmpty(exporterContactDetails.ContactEmail))
            {
                sb.Append($" {exporterContactDetails.ContactEmail}");
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Writes authorisations in sequence order as "[type] reference", each closed with ';'.
        /// Example: type A with reference 1 and type B with reference 2 give "[A] 1; [B] 2".
        /// </summary>
        private static string FormatAuthorisations( List<CtcAuthorisationReportData> reportDataAuthorisations)
        {
            if (reportDataAuthorisations == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var authorisation in reportDataAuthorisations.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(authorisation.AuthorisationType))
                {
                    sb.Append($" [{authorisation.AuthorisationType}]");
                }
                if (!string.IsNullOrEmpty(authorisation.ReferenceNumber))
                {
                    sb.Append($" {authorisation.ReferenceNumber}");
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists declared transit office reference numbers in sequence order, joined by "; ". Empty
        /// references are skipped, but their separator is still added.
        /// </summary>
        private static string FormatCustomsOfficeOfTransit(List<CtcDeclarationDeclaredTransitOfficeReportData> customsOfficesOfTransitDeclared)
        {
            if (customsOfficesOfTransitDeclared == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var customsOfficeOfTransit in customsOfficesOfTransitDeclared.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(customsOfficeOfTransit.ReferenceNumber))
                {

                    sb.Append($"{customsOfficeOfTransit.ReferenceNumber}");
                }
                sb.Append("; ");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// For each equipment entry in sequence order, lists its seal identifiers by seal sequence,
        /// then its goods item numbers by goods-reference sequence, all space-separated, and closes
        /// the entry with ';'. Example: seals S1 and S2 plus goods items 1 and 4 give "S1 S2 1 4";
        /// a second equipment entry with seal S3 adds "; S3".
        /// </summary>
        private static string FormatSeals(List<CtcTransportEquipmentReportData> reportDataTransportEquipment)
        {
            if (reportDataTransportEquipment == null) return null;
            StringBuilder sb = new StringBuilder();

            foreach (var transportEquipment in reportDataTransportEquipment.OrderBy(x => x.SequenceNumber))
            {
                if (transportEquipment.Seals != null && transportEquipment.Seals.Any())
                {
                    foreach (var seal in transportEquipment.Seals.OrderBy(x => x.SequenceNumber))
                    {
                        if (!string.IsNullOrEmpty(seal.IdentificationNumber))
                        {
                            sb.Append($" {seal.IdentificationNumber}");
                        }
                    }
                }
                if (transportEquipment.GoodsReferences != null && transportEquipment.GoodsReferences.Any())
                {
                    foreach (var goodsReferences in transportEquipment.GoodsReferences.OrderBy(x => x.SequenceNumber))
                    {
                        if (goodsReferences.DeclarationGoodsItemNumber.HasValue)
                        {
                            sb.Append($" {goodsReferences.DeclarationGoodsItemNumber}");
                        }
                    }
                }
                sb.Append(";");
            }
            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Formats a party's name, street, city, postcode and country, skipping empty fields. With
        /// inline true, every part goes on one line separated by spaces; otherwise name, street and
        /// city each get their own line. Postcode and country always share a line. The final Trim
        /// removes the leading space of the inline form and the break after the last line. Example:
        /// name N, city C, postcode 1 and country AA give "N C 1 AA" inline, or N, C and "1 AA" on
        /// three lines.
        /// </summary>
        private static string FormatParty(CtcDeclarationPartyReportData party, bool inline)
        {
            if (party == null) return null;
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(party.Name))
            {
                if (inline)
                    sb.Append($"{party.Name}");
                else
                    sb.AppendLine(party.Name);
            }
            if (!string.IsNullOrEmpty(party.Street))
            {
                if (inline)
                    sb.Append($" {party.Street}");
                else
                    sb.AppendLine(party.Street);
            }
            if (!string.IsNullOrEmpty(party.City))
            {
                if (inline)
                    sb.Append($" {party.City}");
                else
                    sb.AppendLine(party.City);
            }
            if (!string.IsNullOrEmpty(party.PostCode))
            {
                if (inline)
                    sb.Append(!string.IsNullOrEmpty(party.Country) ? $" {party.PostCode} {party.Country}" : $" {party.PostCode}");
                else
                    sb.AppendLine(!string.IsNullOrEmpty(party.Country)? $"{party.PostCode} {party.Country}" : $"{party.PostCode}");
            }
            else
            {
                // With no postcode the country is the last part, so neither layout needs a line
                // break after it.
                if (!string.IsNullOrEmpty(party.Country))
                    sb.Append(inline ? $" {party.Country}" : $"{party.Country}");
            }
            return sb.ToString().Trim();
        }
    }
}
