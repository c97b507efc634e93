/*
 * Builds a print-ready view of a transit declaration report by flattening a
 * CtcDeclarationReportData into strings and flags that a report layout can bind to.
 * GetTadHeaderInformation creates the object and fills nearly every field in one object
 * initializer, passing each nested party, list or location to a private static Format helper that
 * returns display text. SetPhase5FallbackInformation may then be called on the same instance to
 * add the fallback block and stamp it with the current local time. The helpers share one
 * convention: a null source gives null, items are sorted by SequenceNumber where the code asks for
 * it, and separators are cut from both ends with Trim().Trim(';').
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;

namespace CYRETIX.Sequoia.Reporting.Reports.Ncts5Tad
{
    /// <summary>
    /// Each field is a display string or flag; nothing here is written back to the source data, and
    /// most setters are private, so values come only from the two methods below.
    /// </summary>
    public class Tad5ReportObject
    {
        #region Properties

        #region Header

        /// <summary>
        /// Not filled by GetTadHeaderInformation; the caller sets it when laying out pages.
        /// </summary>
        public string PageIndicator { get; set; }

        /// <summary>
        /// Copied unchanged from the source CarnetNumber.
        /// </summary>
        public string TirCarnetNumber { get; set; }

        /// <summary>
        /// Text of the source SecurityIndicator value, or null when that value is absent.
        /// </summary>
        public string Security { get; set; }

        /// <summary>
        /// Set only by GetTadHeaderInformation, so it stays null on an instance built any other
        /// way.
        /// </summary>
        public string MovementReferenceNumber { get; private set; }

        /// <summary>
        /// True only when MovementReferenceNumber holds at least one character; null and empty both
        /// give false.
        /// </summary>
        public Boolean ShouldPrintMovementReferenceNumber
        {
            get { return !String.IsNullOrEmpty(MovementReferenceNumber); }
        }

        /// <summary>
        /// True only when the source ReducedDatasetIndicator equals 1; any other value gives false.
        /// </summary>
        public bool ReducedDataSetIndicator { get; private set; }

        /// <summary>
        /// Not filled by GetTadHeaderInformation; callers must assign it before printing.
        /// </summary>
        public string ReportTitle { get; set; }

        #endregion

        public string LocalReferenceNumber { get; private set; }

        public string DeclarationType { get; private set; }

        public string DeclarationAdditionalType { get; private set; }

        /// <summary>
        /// Exporter formatted by FormatParty in multi-line mode, so name, street, city and post
        /// code with country each sit on their own line.
        /// </summary>
        public string Consignor { get; private set; }

        public string ConsignorTin { get; private set; }

        public string ConsignorContactPerson { get; private set; }

        /// <summary>
        /// Inline single-line party text, unlike Consignor and Principal, which are multi-line.
        /// </summary>
        public string Representative { get; private set; }

        public string RepresentativeTin { get; private set; }

        public string RepresentativeContactPerson { get; private set; }

        /// <summary>
        /// Inline single-line party text built the same way as Consignee.
        /// </summary>
        public string Carrier { get; private set; }

        public string CarrierTin { get; private set; }

        public string CarrierContactPerson { get; private set; }

        /// <summary>
        /// Text of TotalNumberOfHouseConsignmentItems, converted with ToString without a null
        /// check.
        /// </summary>
        public string NumberOfItems { get; private set; }

        public string NumberOfPackages { get; private set; }

        /// <summary>
        /// Text of GrossMass, or null when the source has no value.
        /// </summary>
        public string TotalGrossMass { get; private set; }

        /// <summary>
        /// Unlike its neighbours this has a public setter, so callers can overwrite the value from
        /// GetTadHeaderInformation.
        /// </summary>
        public string TotalNetMass { get; set; }

        /// <summary>
        /// Inline party text; its TIN is kept separately in ConsigneeTin.
        /// </summary>
        public string Consignee { get; private set; }

        public string ConsigneeTin { get; private set; }

        public string CountryOfDispatch { get; private set; }

        public string CountryOfDestination { get; private set; }

        public string IdentityAtDeparture { get; private set; }

        public string NationalityAtDeparture { get; private set; }

        /// <summary>
        /// Multi-line party text, formatted the same way as Consignor.
        /// </summary>
        public string Principal { get; private set; }

        public string PrincipalTin { get; private set; }

        public string PrincipalContactPerson { get; private set; }

        /// <summary>
        /// Guarantee list as "[type] references" entries joined by "; ", built by FormatGuarantee.
        /// </summary>
        public string Guarantee { get; private set; }

        public string GuaranteeType { get; private set; }

        public string OfficeOfDestination { get; private set; }

        public string OfficeOfDeparture { get; private set; }

        /// <summary>
        /// Seal numbers and goods item numbers per piece of transport equipment, from FormatSeals.
        /// </summary>
        public string Seals { get; private set; }

        public string Authorisation { get; private set; }

        /// <summary>
        /// True only when the source BindingItinerary equals 1.
        /// </summary>
        public bool BindingItinerary { get; private set; }

        public string SpecificCircumstanceIndicator { get; private set; }

        /// <summary>
        /// Control result code and text joined by a hyphen, or null when there is no code.
        /// </summary>
        public string Result { get; private set; }

        /// <summary>
        /// Control result date as a yyyy-MM-dd string, or null when there is no date.
        /// </summary>
        public string ResultLimit { get; private set; }

        public string CustomsOfficeOfTransit { get; private set; }

        public string CustomsOfficeOfExitForTransit { get; private set; }

        public string AdditionalSupplyChainActor { get; private set; }

        public string DepartureTransportMeans { get; private set; }

        public string ActiveBorderTransportMeans { get; private set; }

        /// <summary>
        /// Container numbers with their seal counts, from FormatTransportEquipment.
        /// </summary>
        public string TransportEquipment { get; private set; }

        /// <summary>
        /// Despite the name, this is true when at least one piece of equipment has one or more
        /// seals; the container number is not examined.
        /// </summary>
        public Boolean TransportEquipmentContainer { get; private set; }

        /// <summary>
        /// The first non-empty conveyance reference among the border transport means, in list order
        /// and not sorted by SequenceNumber.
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

        /// <summary>
        /// Multi-line text that can keep blank inner lines when fields are missing; see
        /// FormatLocationOfGoods.
        /// </summary>
        public string LocationOfGoods { get; private set; }

        /// <summary>
        /// Contact name, phone and email of the goods location; null when there is no goods
        /// location or no contact person.
        /// </summary>
        public string LocationOfGoodsContactPerson { get; private set; }

        public string CountryOfRoutingOfConsignment { get; private set; }

        #region Fallback

        /// <summary>
        /// Stays false until SetPhase5FallbackInformation runs; that method only ever sets it to
        /// true.
        /// </summary>
        public bool IsFallback { get; private set; }

        public string SerialNumber { get; private set; }

        /// <summary>
        /// Set by SetPhase5FallbackInformation to "INITIATED ON " followed by the general short
        /// date and time; the setter is public, so callers may replace it.
        /// </summary>
        public string InitiationDetail { get; set; }

        /// <summary>
        /// Short date string from the time SetPhase5FallbackInformation ran, not a date taken from
        /// the declaration.
        /// </summary>
        public string ConsignmentDate { get; set; }

        public string AccountName { get; set; }

        public string BusinessContinuityAuthorisationNumber { get; set; }

        #endregion
        #endregion

        /// <summary>
        /// Creates a new instance from the report data in one object initializer. Simple values are
        /// copied as they are, nullable values become strings or null, and each party or list goes
        /// through a Format helper. The reportData argument must not be null, because its members
        /// are read without a check. Fallback fields are left at their defaults; call
        /// SetPhase5FallbackInformation afterwards when they are needed.
        /// </summary>
        public static Tad5ReportObject GetTadHeaderInformation(CtcDeclarationReportData reportData)
        {
            // The null checks before each TradersIdentityNumber and ContactDetails read stop a
            // missing party from throwing; FormatParty and FormatPartyContactPerson make their own
            // null checks as well. Result concatenates only when ControlResultCode is non-empty:
            // code "A1" with text "ok" gives "A1-ok", and an empty code gives null even if there
            // is text. TransportEquipment, Seals and TransportEquipmentContainer all read the same
            // equipment list, but only FormatSeals sorts it by SequenceNumber.
            // LocationOfGoodsContactPerson passes null when GoodsLocation is missing, and
            // FormatPartyContactPerson then returns null.
            var o = new Tad5ReportObject
            {
                LocalReferenceNumber = reportData.LocalReferenceNumber,
                DeclarationAdditionalType = reportData.DeclarationAdditionalType,
                BindingItinerary = reportData.BindingItinerary == 1 ? true : false,
                TirCarnetNumber = reportData.CarnetNumber,
                Security = reportData.SecurityIndicator == null ? null : reportData.SecurityIndicator.Value.ToString(),
                UniqueConsignmentReference = reportData.UniqueConsignmentReference,
                ReducedDataSetIndicator = reportData.ReducedDatasetIndicator == 1 ? true : false,
                SpecificCircumstanceIndicator = reportData.SpecificCircumstances,
                PlaceOfLoading = FormatPlaceOfAction(reportData.PlaceOfLoading),
                PlaceOfUnloading = FormatPlaceOfAction(reportData.PlaceOfUnloading),
                MovementReferenceNumber = reportData.MovementReferenceNumber,
                DeclarationType = reportData.DeclarationType,
                ConsignorTin = reportData.Exporter == null ? null : reportData.Exporter.TradersIdentityNumber,
                Consignor = FormatParty(reportData.Exporter,false),
                ConsignorContactPerson = reportData.Exporter == null ? null : FormatPartyContactPerson(reportData.Exporter.ContactDetails),
                NumberOfItems = reportData.TotalNumberOfHouseConsignmentItems.ToString(),
                NumberOfPackages = reportData.TotalPackages.ToString(),
                ConsigneeTin = reportData.Consignee == null ? null : reportData.Consignee.TradersIdentityNumber,
                Consignee = FormatParty(reportData.Consignee,true),
                CountryOfDispatch = reportData.DispatchCountry,
                CountryOfDestination = reportData.DestinationCountry,
                NationalityAtDeparture = reportData.DepartureTransportMeansNationality,
                IdentityAtDeparture = reportData.DepartureTransportMeansIdentificationNumber,
                TotalGrossMass = reportData.GrossMass == null ? null : reportData.GrossMass.ToString(),
                TotalNetMass = reportData.NetMass == null ? null : reportData.NetMass.ToString(),
                PrincipalTin = reportData.Principal == null ? null : reportData.Principal.TradersIdentityNumber,
                Principal = FormatParty(reportData.Principal,false),
                PrincipalContactPerson = reportData.Principal == null ? null : FormatPartyContactPerson(reportData.Principal.ContactDetails),
                RepresentativeTin = reportData.Representative == null ? null : reportData.Representative.TradersIdentityNumber,
                Representative = FormatParty(reportData.Representative,true),
                RepresentativeContactPerson = reportData.Representative == null ? null : FormatPartyContactPerson(reportData.Representative.ContactDetails),
                CarrierTin = reportData.Carrier == null ? null : reportData.Carrier.TradersIdentityNumber,
                Carrier = FormatParty(reportData.Carrier,true),
                CarrierContactPerson = reportData.Carrier == null ? null : FormatPartyContactPerson(reportData.Carrier.ContactDetails),
                AdditionalSupplyChainActor = FormatSupplyChainActor(reportData.AdditionalSupplyChainActors),
                DepartureTransportMeans = FormatDepartureTransport(reportData.DepartureTransportationMeans),
                ActiveBorderTransportMeans = FormatActiveBorderTransportMeans(reportData.MeansOfTransportAtBorder),
                ActiveBorderTransportMeansConveyanceReference = reportData.MeansOfTransportAtBorder == null ? null : reportData.MeansOfTransportAtBorder.FirstOrDefault(x => !String.IsNullOrEmpty(x.ConveyanceReferenceNumber))?.ConveyanceReferenceNumber,
                TransportEquipment = FormatTransportEquipment(reportData.TransportEquipment),
                TransportEquipmentContainer = reportData.TransportEquipment == null ? false :
                                       reportData.TransportEquipment.Any(
                                           x => x.Seals != null && x.Seals.Any()),
                OfficeOfDeparture = reportData.CustomsOfficeOfDeparture,
                GuaranteeType = reportData.GuaranteeType,
                Guarantee = FormatGuarantee(reportData.Guarantees),
                OfficeOfDestination = reportData.CustomsOfficeOfDestination,
                Result = (!String.IsNullOrEmpty(reportData.ControlResultCode)) ? (reportData.ControlResultCode + "-" + reportData.ControlResultText) : null,
                Seals = FormatSeals(reportData.TransportEquipment),
                ResultLimit = reportData.ControlResultDate == null ? null : reportData.ControlResultDate.Value.ToString("yyyy-MM-dd"),
                CustomsOfficeOfTransit = FormatCustomsOfficeOfTransit(reportData.CustomsOfficesOfTransitDeclared),
                CustomsOfficeOfExitForTransit = FormatCustomsOfficeOfExitTransit(reportData.DeclaredExitTransitOffices),
                Authorisation = FormatAuthorisations(reportData.Authorisations),
                PreviousDocuments = FormatPreviousDocuments(reportData.PreviousDocuments),
                SupportingDocuments = FormatSupportingDocuments(reportData.SupportingDocuments),
                InlandModeOfTransport = reportData.InlandTransportMode == null ? null : reportData.InlandTransportMode.Value.ToString(),
                ModeOfTransportAtTheBorder = reportData.BorderTransportMode == null ? null : reportData.BorderTransportMode.Value.ToString(),
                TransportDocument = FormatTransportDocument(reportData.TransportDocument),
                AdditionalInformation = FormatAdditionalInformation(reportData.AdditionalInformation),
                AdditionalReference = FormatAdditionalReference(reportData.AdditionalReferences),
                TransportChargesMethodOfPayment = reportData.TransportChargesMethodOfPayment,
                LocationOfGoods = FormatLocationOfGoods(reportData.GoodsLocation),
                LocationOfGoodsContactPerson = FormatPartyContactPerson(reportData.GoodsLocation == null ? null : reportData.GoodsLocation.ContactPerson),
                CountryOfRoutingOfConsignment = FormatRoutingCountry(reportData.RoutingCountries)
            };

            // The object is complete except for the header fields with public setters that the
            // caller fills, such as PageIndicator and ReportTitle.
            return o;
        }

        /// <summary>
        /// Adds the fallback block to an instance that already exists, normally one from
        /// GetTadHeaderInformation. It reads SerialNumber, the business continuity number and the
        /// authorised consignor from the report data. It sets IsFallback to true, and it gives no
        /// way to set it back. Calling it again overwrites all four values and takes a new
        /// timestamp.
        /// </summary>
        public void SetPhase5FallbackInformation(CtcDeclarationReportData reportData)
        {
            IsFallback = true;
            SerialNumber = reportData.SerialNumber;
            BusinessContinuityAuthorisationNumber = reportData.BusinessContinuityAuthNumber;
            AccountName = reportData.AuthorisedConsignor;

            // The clock is read once, so ConsignmentDate and InitiationDetail always describe the
            // same moment; the time is local and both strings use the current culture's date
            // patterns ("d" short date, "g" short date plus short time).
            var t = DateTime.Now;
            ConsignmentDate = t.ToString("d");
            InitiationDetail = String.Format("INITIATED ON {0:g}", t);
        }

        #region Private Functions

        /// <summary>
        /// Joins exit-for-transit office reference numbers in SequenceNumber order with "; ". For
        /// references X1 and X2 it builds "X1; X2; ", Trim() drops the final space and Trim(';')
        /// the final semicolon, giving "X1; X2". A null list gives null and an empty list gives an
        /// empty string.
        /// </summary>
        private static string FormatCustomsOfficeOfExitTransit(
            List<CtcDeclaredExitTransitOfficeReportData> reportDataDeclaredExitTransitOffices)
        {
            if (reportDataDeclaredExitTransitOffices == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var customsOfficeOfExitTransit in
                reportDataDeclaredExitTransitOffices.OrderBy(x => x.SequenceNumber))
            {
                // Unlike FormatCustomsOfficeOfTransit, this appends the reference even when it is
                // null or empty, which leaves an empty slot between separators.
                sb.Append(String.Format("{0}", customsOfficeOfExitTransit.ReferenceNumber));
                sb.Append("; ");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists routing countries in SequenceNumber order. Each entry is " country;", so countries
        /// A and B give " A; B;", and after trimming the result is "A; B". A null list gives null
        /// and an empty list gives an empty string.
        /// </summary>
        private static string FormatRoutingCountry(
            List<CtcRoutingCountryReportData> reportDataRoutingCountries)
        {
            if (reportDataRoutingCountries == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var routingCountry in reportDataRoutingCountries.OrderBy(x => x.SequenceNumber))
            {
                sb.Append(String.Format(" {0}", routingCountry.Country));
                sb.Append(";");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Builds a multi-line location block. Line one holds the type, qualifier, authorisation
        /// number, additional identifier and UN/LOCODE, separated by spaces. Then come the customs
        /// office reference on its own line, the latitude and longitude, the EORI, the street
        /// address, and the post-code address. Empty fields are skipped, but the fixed AppendLine
        /// calls still end each group, so missing groups leave blank lines inside the text. Only
        /// the whole string's leading and trailing whitespace is trimmed.
        /// </summary>
        private static string FormatLocationOfGoods(CtcGoodsLocationReportData reportDataGoodsLocation)
        {
            if (reportDataGoodsLocation == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.LocationType))
            {
                // The first value has no leading space; if LocationType is empty, the next value's
                // leading space is removed by the final Trim only when nothing was written before
                // it.
                sb.Append(String.Format("{0}", reportDataGoodsLocation.LocationType));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.IdentificationQualifier))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.IdentificationQualifier));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AuthorisationNumber))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.AuthorisationNumber));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AdditionalIdentifier))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.AdditionalIdentifier));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.UNLocode))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.UNLocode));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.CustomsOfficeReferenceNumber))
            {
                // The "\r\n" prefix ends line one before the reference, and AppendLine ends the
                // reference's own line, so coordinates start on a fresh line.
                sb.AppendLine(String.Format("\r\n{0}", reportDataGoodsLocation.CustomsOfficeReferenceNumber));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Latitude))
            {
                sb.Append(String.Format("{0}", reportDataGoodsLocation.Latitude));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Longitude))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.Longitude));
            }

            // Ends the coordinates line even when no latitude or longitude was written.
            sb.AppendLine();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.Eori))
            {
                sb.Append(String.Format("{0}", reportDataGoodsLocation.Eori));
            }

            // Ends the EORI line whether or not an EORI was written, keeping the street address on
            // its own line.
            sb.AppendLine();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressStreet))
            {
                sb.Append(String.Format("{0}", reportDataGoodsLocation.AddressStreet));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressPostCode))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.AddressPostCode));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressCity))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.AddressCity));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.AddressCountry))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.AddressCountry));
            }

            // Ends the street address line; the post-code address line that follows is not
            // terminated, and the final Trim would remove a newline there anyway.
            sb.AppendLine();

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressHouseNumber))
            {
                sb.Append(String.Format("{0}", reportDataGoodsLocation.PostCodeAddressHouseNumber));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressPostCode))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.PostCodeAddressPostCode));
            }

            if (!string.IsNullOrEmpty(reportDataGoodsLocation.PostCodeAddressCountry))
            {
                sb.Append(String.Format(" {0}", reportDataGoodsLocation.PostCodeAddressCountry));
            }

            // Trim removes the trailing line breaks left by the fixed AppendLine calls when the
            // later groups are empty.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Lists additional references in SequenceNumber order as "[type] reference" entries
        /// separated by "; ". The type is written as " [{0}] " and the reference as " {0}", so type
        /// N1 with reference 42 gives " [N1]  42; ", which becomes "[N1]  42" with two spaces. A
        /// null list gives null.
        /// </summary>
        private static string FormatAdditionalReference(
           List<CtcDeclarationDocumentReportData> reportDataAdditionalReference)
        {
            if (reportDataAdditionalReference != null)
            {
                var sb = new StringBuilder();

                foreach (var documentReportData in reportDataAdditionalReference.OrderBy(x => x.SequenceNumber))
                {
                    if (!string.IsNullOrEmpty(documentReportData.Type))
                    {
                        sb.Append(String.Format(" [{0}] ", documentReportData.Type));
                    }

                    if (!string.IsNullOrEmpty(documentReportData.ReferenceNumber))
                    {
                        sb.Append(String.Format(" {0}", documentReportData.ReferenceNumber));
                    }

                    sb.Append("; ");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Lists additional information entries in SequenceNumber order as "[code] text", each
        /// ended by ";". Code C1 with text "abc" followed by code C2 gives " [C1] abc; [C2];",
        /// which trims to "[C1] abc; [C2]". An entry with neither value adds only a separator.
        /// </summary>
        private static string FormatAdditionalInformation(List<CtcDeclarationAdditionalInformationReportData> reportDataAdditionalInformation)
        {
            if (reportDataAdditionalInformation != null)
            {
                var sb = new StringBuilder();

                foreach (var reportData in reportDataAdditionalInformation.OrderBy(x => x.SequenceNumber))
                {
                    if (!string.IsNullOrEmpty(reportData.Code))
                    {
                        sb.Append(String.Format(" [{0}]", reportData.Code));
                    }

                    if (!string.IsNullOrEmpty(reportData.Text))
                    {
                        sb.Append(String.Format(" {0}", reportData.Text));
                    }
                    sb.Append(";");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Formats transport documents the same way as FormatPreviousDocuments without the
        /// complement, in SequenceNumber order: type T1 with reference R1 gives "[T1] R1". A null
        /// list gives null and an empty list gives an empty string.
        /// </summary>
        private static string FormatTransportDocument(List<CtcDeclarationDocumentReportData> reportDataTransportDocument)
        {
            if (reportDataTransportDocument != null)
            {
                var sb = new StringBuilder();

                foreach (var documentReportData in reportDataTransportDocument.OrderBy(x => x.SequenceNumber))
                {
                    if (!string.IsNullOrEmpty(documentReportData.Type))
                    {
                        sb.Append(String.Format(" [{0}]", documentReportData.Type));
                    }

                    if (!string.IsNullOrEmpty(documentReportData.ReferenceNumber))
                    {
                        sb.Append(String.Format(" {0}", documentReportData.ReferenceNumber));
                    }

                    sb.Append(";");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Formats a place of loading or unloading as up to three lines: UN/LOCODE, country, then
        /// location, skipping empty ones. Each present value ends with a line break, and the final
        /// Trim removes the last one, so a place with only a country gives just the country code.
        /// </summary>
        private static string FormatPlaceOfAction(CtcPlaceOfLoadingReportData reportDataPlaceOfLoading)
        {
            if (reportDataPlaceOfLoading == null)
            {
                return null;
            }

            var sb = new StringBuilder();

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
        /// Formats each guarantee as " [type]" followed by either its other guarantee reference or
        /// all of its reference numbers separated by spaces, then ";". Guarantees keep their list
        /// order; there is no sort here. Type 1 with references A and B gives "[1] A B". A null
        /// list gives null.
        /// </summary>
        private static string FormatGuarantee(List<CtcGuaranteeReportData> reportDataGuarantees)
        {
            if (reportDataGuarantees == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var guaranteeReportData in reportDataGuarantees)
            {
                if (!string.IsNullOrEmpty(guaranteeReportData.GuaranteeType))
                {
                    sb.Append(String.Format(" [{0}]", guaranteeReportData.GuaranteeType));
                }

                // When OtherGuaranteeReference is present, the GuaranteeReferences list is skipped
                // entirely for that guarantee.
                if (!string.IsNullOrEmpty(guaranteeReportData.OtherGuaranteeReference))
                {
                    sb.Append(String.Format(" {0}", guaranteeReportData.OtherGuaranteeReference));
                    sb.Append(";");
                }
                else
                {
                    if (guaranteeReportData.GuaranteeReferences != null && (guaranteeReportData.GuaranteeReferences.Any()))
                    {
                        foreach (var referenceReportData in guaranteeReportData.GuaranteeReferences)
                        {
                            if (!string.IsNullOrEmpty(referenceReportData.ReferenceNumber))
                            {
                                sb.Append(String.Format(" {0}", referenceReportData.ReferenceNumber));
                            }
                        }
                    }

                    // Every guarantee without an other reference still gets a separator, even when
                    // it has no references.
                    sb.Append(";");
                }
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists supporting documents in SequenceNumber order as type in brackets, reference, line
        /// item number and complement of information, separated by spaces, with ";" between
        /// documents. Type T, reference R and line item 3 give "[T] R 3".
        /// </summary>
        private static string FormatSupportingDocuments(List<CtcDeclarationSupportingDocumentReportData> reportDataSupportingDocuments)
        {
            if (reportDataSupportingDocuments != null)
            {
                var sb = new StringBuilder();

                foreach (var supportingDocumentReportData in reportDataSupportingDocuments.OrderBy(x => x.SequenceNumber))
                {
                    if (!string.IsNullOrEmpty(supportingDocumentReportData.Type))
                    {
                        sb.Append(String.Format(" [{0}]", supportingDocumentReportData.Type));
                    }

                    if (!string.IsNullOrEmpty(supportingDocumentReportData.ReferenceNumber))
                    {
                        sb.Append(String.Format(" {0}", supportingDocumentReportData.ReferenceNumber));
                    }

                    // The line item number is tested against null rather than for emptiness, so it
                    // is printed whenever it has a value, including 0.
                    if (supportingDocumentReportData.DocumentLineItemNumber != null)
                    {
                        sb.Append(String.Format(" {0}", supportingDocumentReportData.DocumentLineItemNumber));
                    }

                    if (!string.IsNullOrEmpty(supportingDocumentReportData.ComplementOfInformation))
                    {
                        sb.Append(String.Format(" {0}", supportingDocumentReportData.ComplementOfInformation));
                    }
                    
                    sb.Append(";");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Same layout as FormatSupportingDocuments without the line item number: "[type] reference
        /// complement" per document in SequenceNumber order, joined by "; ". A null list gives null
        /// and an empty list gives an empty string.
        /// </summary>
        private static string FormatPreviousDocuments(List<CtcPreviousDocumentReportData> previousDocuments)
        {
            if (previousDocuments == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var previousDocument in previousDocuments.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(previousDocument.Type))
                {
                    sb.Append(String.Format(" [{0}]", previousDocument.Type));
                }

                if (!string.IsNullOrEmpty(previousDocument.ReferenceNumber))
                {
                    sb.Append(String.Format(" {0}", previousDocument.ReferenceNumber));
                }

                if (!string.IsNullOrEmpty(previousDocument.ComplementOfInformation))
                {
                    sb.Append(String.Format(" {0}", previousDocument.ComplementOfInformation));
                }

                sb.Append(";");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists each piece of equipment in list order, not sorted, as container number followed by
        /// its seal count. Container C1 with two seals and container C2 with none give " C1 2;
        /// C2;", which trims to "C1 2; C2". The seal numbers themselves are written by FormatSeals.
        /// </summary>
        private static string FormatTransportEquipment(List<CtcTransportEquipmentReportData> reportDataTransportEquipment)
        {
            if (reportDataTransportEquipment == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var equipment in reportDataTransportEquipment)
            {
                if (!string.IsNullOrEmpty(equipment.ContainerIdentificationNumber))
                {
                    sb.Append(String.Format(" {0}", equipment.ContainerIdentificationNumber));
                }
                if (equipment.Seals != null && equipment.Seals.Any())
                {
                    sb.Append(String.Format(" {0}", equipment.Seals.Count));
                }

                sb.Append(";");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists border transport means in SequenceNumber order as customs office, [identification
        /// type], identification number and nationality, separated by spaces. Office O1, type 11,
        /// number N and nationality DE give "O1 [11] N DE". A null list gives null.
        /// </summary>
        private static string FormatActiveBorderTransportMeans(List<CtcDeclarationBorderTransportMeansReportData> reportDataMeansOfTransportAtBorder)
        {
            if (reportDataMeansOfTransportAtBorder == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var meansOfTransportAtBorder in reportDataMeansOfTransportAtBorder.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(meansOfTransportAtBorder.CustomsOfficeReferenceNumber))
                {
                    sb.Append(String.Format(" {0}", meansOfTransportAtBorder.CustomsOfficeReferenceNumber));
                }
                // IdentificationType is tested against null rather than for emptiness, so it is
                // printed whenever it has a value.
                if (meansOfTransportAtBorder.IdentificationType != null)
                {
                    sb.Append(String.Format(" [{0}]", meansOfTransportAtBorder.IdentificationType));
                }
                if (!string.IsNullOrEmpty(meansOfTransportAtBorder.IdentificationNumber))
                {
                    sb.Append(String.Format(" {0}", meansOfTransportAtBorder.IdentificationNumber));
                }
                if (!string.IsNullOrEmpty(meansOfTransportAtBorder.Nationality))
                {
                    sb.Append(String.Format(" {0}", meansOfTransportAtBorder.Nationality));
                }
                sb.Append(";");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Lists departure transport means in SequenceNumber order as "[type] number nationality".
        /// A space is added before a value only when the value tested before it was present, so
        /// type 10, number AB12 and nationality DE give "[10] AB12 DE" with no leading space.
        /// Entries are joined by "; ", and the trailing separator is trimmed.
        /// </summary>
        private static string FormatDepartureTransport(List<CtcDeclarationTransportMeansReportData> reportDataDepartureTransportationMeans)
        {
            if (reportDataDepartureTransportationMeans != null)
            {
                var sb = new StringBuilder();

                foreach (var depTranspMeans in reportDataDepartureTransportationMeans.OrderBy(x => x.SequenceNumber))
                {
                    if (depTranspMeans.IdentificationType != null)
                    {
                        sb.Append(String.Format("[{0}]", depTranspMeans.IdentificationType.Value.ToString()));
                    }
                    if (!string.IsNullOrEmpty(depTranspMeans.IdentificationNumber))
                    {
                        sb.Append(depTranspMeans.IdentificationType == null ? String.Format("{0}", depTranspMeans.IdentificationNumber) : String.Format(" {0}", depTranspMeans.IdentificationNumber));
                    }
                    if (!string.IsNullOrEmpty(depTranspMeans.Nationality))
                    {
                        // Only IdentificationNumber is checked here, so when a type is present but
                        // the number is empty, the nationality follows the bracket directly.
                        sb.Append(string.IsNullOrEmpty(depTranspMeans.IdentificationNumber) ? String.Format("{0}", depTranspMeans.Nationality) : String.Format(" {0}", depTranspMeans.Nationality));
                    }
                    sb.Append("; ");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Lists supply chain actors in list order, not sorted, as "[role] id" joined by "; ". Role
        /// FW with id X gives "[FW] X". The space before the id is added only when a role was
        /// written. A null list gives null.
        /// </summary>
        private static string FormatSupplyChainActor(List<CtcDeclarationSupplyChainActorReportData> reportDataAdditionalSupplyChainActors)
        {
            if (reportDataAdditionalSupplyChainActors != null)
            {
                var sb = new StringBuilder();

                foreach (var reportData in reportDataAdditionalSupplyChainActors)
                {
                    if (!string.IsNullOrEmpty(reportData.Role))
                    {
                        sb.Append(String.Format("[{0}]", reportData.Role));
                    }

                    if (!string.IsNullOrEmpty(reportData.IdentificationNumber))
                    {
                        sb.Append(
                            string.IsNullOrEmpty(reportData.Role)
                                ? String.Format("{0}", reportData.IdentificationNumber)
                                : String.Format(" {0}", reportData.IdentificationNumber));
                    }
                    sb.Append("; ");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Joins contact name, phone and email with single spaces and trims the leading space. Null
        /// input gives null, and a contact with all three empty gives an empty string. This helper
        /// is used for the exporter, principal, representative, carrier and goods location
        /// contacts.
        /// </summary>
        private static string FormatPartyContactPerson(CtcDeclarationContactPersonReportData exporterContactDetails)
        {
            if (exporterContactDetails == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            if (!string.IsNullOrEmpty(exporterContactDetails.ContactName))
            {
                sb.Append(String.Format(" {0}",exporterContactDetails.ContactName));
            }

            if (!string.IsNullOrEmpty(exporterContactDetails.ContactPhoneNumber))
            {
                sb.Append(String.Format(" {0}",exporterContactDetails.ContactPhoneNumber));
            }

            if (!string.IsNullOrEmpty(exporterContactDetails.ContactEmail))
            {
                sb.Append(String.Format(" {0}",exporterContactDetails.ContactEmail));
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Lists authorisations in SequenceNumber order as "[type] reference" entries joined by ";
        /// "; type C521 with reference R gives "[C521] R". A null list gives null.
        /// </summary>
        private static string FormatAuthorisations(List<CtcAuthorisationReportData> reportDataAuthorisations)
        {
            if (reportDataAuthorisations != null)
            {
                var sb = new StringBuilder();
                foreach (var authorisationReportData in reportDataAuthorisations.OrderBy(x => x.SequenceNumber))
                {
                    if (!string.IsNullOrEmpty(authorisationReportData.AuthorisationType))
                    {
                        sb.Append(String.Format(" [{0}]",authorisationReportData.AuthorisationType));
                    }
                    if (!string.IsNullOrEmpty(authorisationReportData.ReferenceNumber))
                    {
                        sb.Append(String.Format(" {0}", authorisationReportData.ReferenceNumber));
                    }
                    sb.Append(";");
                }

                return sb.ToString().Trim().Trim(';');
            }

            return null;
        }

        /// <summary>
        /// Joins transit office reference numbers in SequenceNumber order with "; ", skipping empty
        /// references. Skipped references still leave a separator, so empty entries in the middle
        /// produce repeated separators that the final trim does not remove.
        /// </summary>
        private static string FormatCustomsOfficeOfTransit(List<CtcDeclarationDeclaredTransitOfficeReportData> customsOfficesOfTransitDeclared)
        {
            if (customsOfficesOfTransitDeclared == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var customsOfficeOfTransit in customsOfficesOfTransitDeclared.OrderBy(x => x.SequenceNumber))
            {
                if (!string.IsNullOrEmpty(customsOfficeOfTransit.ReferenceNumber))
                {
                    sb.Append(String.Format("{0}", customsOfficeOfTransit.ReferenceNumber));
                }

                sb.Append("; ");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Sorts equipment by SequenceNumber and lists, per piece, its seal identification numbers
        /// in seal sequence order, then the declaration goods item numbers it refers to, in their
        /// sequence order, all separated by spaces, with ";" between pieces. Seals S1 and S2 with
        /// goods items 1 and 3 give "S1 S2 1 3".
        /// </summary>
        private static string FormatSeals(List<CtcTransportEquipmentReportData> reportDataTransportEquipment)
        {
            if (reportDataTransportEquipment == null)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var equipment in reportDataTransportEquipment.OrderBy(x => x.SequenceNumber))
            {
                if (equipment.Seals != null && (equipment.Seals.Any()))
                {
                    foreach (var seal in equipment.Seals.OrderBy(x => x.SequenceNumber))
                    {
                        if (!string.IsNullOrEmpty(seal.IdentificationNumber))
                        {
                            sb.Append(String.Format(" {0}", seal.IdentificationNumber));
                        }
                    }
                }

                if (equipment.GoodsReferences != null && equipment.GoodsReferences.Any())
                {
                    foreach (var goodsReferenceReportData in equipment.GoodsReferences.OrderBy(x => x.SequenceNumber))
                    {
                        // Goods item numbers are tested against null, so a value of 0 is still
                        // printed.
                        if (goodsReferenceReportData.DeclarationGoodsItemNumber != null)
                        {
                            sb.Append(String.Format(" {0}", goodsReferenceReportData.DeclarationGoodsItemNumber));
                        }
                    }
                }

                sb.Append(";");
            }

            return sb.ToString().Trim().Trim(';');
        }

        /// <summary>
        /// Formats a party's name and address. In inline mode the parts are space-separated on one
        /// line, for example "Name Street City 1000 BE". Otherwise name, street and city each get a
        /// line, and post code plus country share the last line. Country is printed alone only when
        /// there is no post code. A null party gives null.
        /// </summary>
        private static string FormatParty(CtcDeclarationPartyReportData party, Boolean inline)
        {
            if (party == null)
            {
                return null;
            }

            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(party.Name))
            {
                if (inline)
                {
                    sb.Append(party.Name);
                }
                else
                {
                    sb.AppendLine(party.Name);
                }
            }
            if (!string.IsNullOrEmpty(party.Street))
            {
                if (inline)
                {
                    sb.Append(String.Format(" {0}", party.Street));
                }
                else
                {
                    sb.AppendLine(party.Street);
                }
            }
            if (!string.IsNullOrEmpty(party.City))
            {
                if (inline)
                {
                    sb.Append(String.Format(" {0}", party.City));
                }
                else
                {
                    sb.AppendLine(party.City);
                }
            }
            if (!string.IsNullOrEmpty(party.PostCode))
            {
                if (inline)
                {
                    // Post code and country are written together so they stay on one line in both
                    // modes; country is not repeated by the else branch below.
                    sb.Append(!string.IsNullOrEmpty(party.Country)
                                  ? String.Format(" {0} {1}", party.PostCode, party.Country)
                                  : String.Format(" {0}", party.PostCode));
                }
                else
                {
                    sb.AppendLine(!string.IsNullOrEmpty(party.Country)
                    ? String.Format("{0} {1}", party.PostCode, party.Country)
                                      : String.Format("{0}", party.PostCode));
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(party.Country))
                {
                    // Uses Append rather than AppendLine even in multi-line mode because the
                    // country is always the last value written.
                    sb.Append(inline ? String.Format(" {0}", party.Country) : String.Format("{0}", party.Country));
                }
            }

            // Trim removes the leading space of inline mode when Name is empty, and the trailing
            // line break of multi-line mode.
            return sb.ToString().Trim();
        }

        #endregion
    }
}
