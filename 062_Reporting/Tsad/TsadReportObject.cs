/*
 * Flattens an NCTS transit declaration into display strings for a transit/security accompanying
 * document or its return copy. The static GetTsadHeaderInformation factory is the entry point: it
 * reads the declaration header, fills every header field through private helpers, and builds the
 * item rows last. Most absent values become "---", some stay empty and a few stay null, depending
 * on the helper. After the factory returns, SetFallbackInformation may be called to overwrite the
 * guarantee fields and add the fallback details. Most properties have private setters, so only
 * this class writes them, but a few are publicly settable for callers to adjust.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Tsad
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Reporting.Reports.ReportDataConverters;

    /// <summary>
    /// Header view model for one report; instances are meant to come from GetTsadHeaderInformation,
    /// which fills the item list that Items depends on.
    /// </summary>
    public class TsadReportObject
    {
        /// <summary>
        /// The m_items.
        /// </summary>
        private IList<TsadReportItemObject> m_Items;

        public string PageIndicator { get; set; }

        public string MovementReferenceNumber { get; private set; }

        /// <summary>
        /// True only when a movement reference exists; the factory turns a null reference into an
        /// empty string, so a declaration without one yields false.
        /// </summary>
        public bool ShowMovementReferenceBarcode
        {
            get
            {
                return !String.IsNullOrEmpty(MovementReferenceNumber);
            }
        }

        public string DeclarationType { get; private set; }

        public string Forms { get; private set; }

        public string Security { get; private set; }

        public string SecDecl { get; private set; }

        public string TotalNumberOfItems { get; private set; }

        public string TotalNumberOfPackages { get; private set; }

        public string CommercialReferenceNumber { get; private set; }

        public string CountryOfDispatch { get; private set; }

        public string CountryOfDestination { get; private set; }

        public string IdentityAtDeparture { get; private set; }

        public string IdentityAtDepartureLanguage { get; set; }

        public string NationalityAtDeparture { get; private set; }

        public string Container { get; private set; }

        public string NationalityCrossingBorder { get; private set; }

        public string IdentityCrossingBorder { get; private set; }

        public string IdentityCrossingBorderLanguage { get; private set; }

        public string TypeOfTransportCrossingBorder { get; private set; }

        public string TransportModeAtBorder { get; private set; }

        public string InlandTransportMode { get; private set; }

        public string ConveyanceReferenceNumber { get; private set; }

        public string LoadingPlace { get; private set; }

        public string UnloadingPlace { get; private set; }

        public string AgreedLocationCode { get; private set; }

        public string AgreedLocationOfGoods { get; private set; }

        public string AgreedLocationOfGoodsLanguage { get; private set; }

        public string AuthorisedLocationOfGoods { get; private set; }

        public string LocationOfGoods { get; set; }

        public string CustomsSubPlace { get; private set; }

        public string TotalGrossMass { get; private set; }

        public string FirstPlaceOfArrivalDateTime { get; private set; }

        public string PlaceOfLoading { get; private set; }

        public string PlaceOfUnloading { get; private set; }

        public string SpecificCircumstanceIndicator { get; private set; }

        public string NumberOfSeals { get; private set; }

        public string TransportChargesMoP { get; private set; }

        public string TadLanguageCode { get; private set; }

        public string NctsAccompanyingDocumentLanguageCode { get; private set; }

        public string DialogLanguageIndicatorAtDeparture { get; private set; }

        public string DeclarationDate { get; private set; }

        public string DeclarationPlace { get; private set; }

        public string DeclarationPlaceLanguage { get; private set; }

        public string OfficeToReturnCopy { get; private set; }

        public string Consignor { get; private set; }

        public string ConsignorTin { get; private set; }

        public string SecConsignor { get; private set; }

        public string SecConsignorTin { get; private set; }

        public string Consignee { get; private set; }

        public string ConsigneeTin { get; private set; }

        public string SecConsignee { get; private set; }

        public string SecConsigneeTin { get; private set; }

        public string SecCarrier { get; set; }

        public string SecCarrierTin { get; private set; }

        public string CountriesOfRoutingCodes { get; set; }

        public string OfficeOfDeparture { get; private set; }

        public string Principal { get; private set; }

        public string PrincipalTin { get; private set; }

        public string OfficesOfTransit1 { get; private set; }

        public string OfficesOfTransit2 { get; private set; }

        public string OfficesOfTransit3 { get; private set; }

        public string OfficesOfTransit4 { get; private set; }

        public string OfficesOfTransit5 { get; private set; }

        public string OfficesOfTransit6 { get; private set; }

        public string TraderAuthorisedConsignee { get; private set; }

        public string Seals { get; private set; }

        public string GuaranteeType { get; private set; }

        public string GuaranteeNumber { get; private set; }

        public string GuaranteeOtherReference { get; private set; }

        public string NotValidForEc { get; private set; }

        public string LocalReferenceNumber { get; private set; }

        public string ReportTitle { get; set;}

        public string FormNumber { get; private set; }

        public string TotalNetMass { get; set; }

        public string OfficeOfDestination { get; private set; }

        public string Result { get; private set; }

        public string ResultLimit { get; private set; }

        public string NotValidForOtherContractingParties { get; set; }

        public bool IsFallback { get; private set; }

        public string SerialNumber { get; private set; }

        public string BusinessContinuityAuthorisationNumber { get; private set; }

        public string AccountName { get; private set; }

        public string ConsignmentDate { get; private set; }

        public string InitiationDetail { get; private set; }

        /// <summary>
        /// Returns a new list on every read, so callers cannot change the stored rows; m_Items is
        /// only assigned in GetTsadItems, so this is usable only once the factory has run.
        /// </summary>
        public IList<TsadReportItemObject> Items
        {
            get
            {
                return new List<TsadReportItemObject>(m_Items);
            }
        }

        /// <summary>
        /// Returns null when the declaration business object is null; otherwise the header and its
        /// parties, countries, offices and items are read without further null checks.
        /// </summary>
        public static TsadReportObject GetTsadHeaderInformation(NctsDeclaration nctsDeclaration, string pageIndicator)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclaration))
            {
                return null;
            }

            var reportObject = new TsadReportObject();
            reportObject.PageIndicator = pageIndicator;
            // Only the exact value "A" selects the accompanying-document title; any other value,
            // including null or "a", selects the return-copy title.
            if (pageIndicator == "A")
            {
                reportObject.ReportTitle = "Transit - Security Accompanying Document";
            }
            else
            {
                reportObject.ReportTitle = "Transit - Security Return Copy";
            }

            reportObject.MovementReferenceNumber = !String.IsNullOrEmpty(nctsDeclaration.MovementReference) ? nctsDeclaration.MovementReference : string.Empty;
            reportObject.LocalReferenceNumber = nctsDeclaration.LocalReference;
            reportObject.DeclarationType = nctsDeclaration.NctsDeclarationType.Code;
            // "1" only when the security indicator is present and true; false or missing both give
            // an empty string.
            reportObject.SecDecl = (nctsDeclaration.NctsDeclarationHeader.SecurityIndicator != null) && nctsDeclaration.NctsDeclarationHeader.SecurityIndicator.Value ? "1" : string.Empty;
            // A header total takes precedence; the item sum below is only a fallback when the
            // header has no value.
            var totalGrossMass = nctsDeclaration.NctsDeclarationHeader.TotalGrossMass;
            if (!totalGrossMass.HasValue)
            {
                // Items without a gross mass are skipped, and if none has one the total stays null
                // and prints as "---".
                var itemsWithGrossMass = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Where(x => x.GrossMass.HasValue).ToList();
                if (itemsWithGrossMass.Any())
                {
                    totalGrossMass = itemsWithGrossMass.Sum(x => x.GrossMass);
                }
            }

            // Three decimals with a dot, for example 12.5 gives "12.500" whatever the current
            // culture.
            reportObject.TotalGrossMass = totalGrossMass == null ? "---" : totalGrossMass.GetValueOrDefault().ToString("F3", CultureInfo.InvariantCulture);
            double? totalNetMass = null;
            // With exactly one item its net mass is used as is, so a null there also gives "---";
            // with zero items the sum branch finds nothing and the result is null too.
            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Count == 1)
            {
                totalNetMass = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems[0].NetMass;
            }
            else
            {
                var itemsWithNetMass = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Where(x => x.NetMass.HasValue).ToList();
                if (itemsWithNetMass.Any())
                {
                    // Example: net masses 2.0, null and 3.25 sum to 5.25, shown as "5.250".
                    totalNetMass = itemsWithNetMass.Sum(x => x.NetMass);
                }
            }

            reportObject.TotalNetMass = totalNetMass == null ? "---" : totalNetMass.GetValueOrDefault().ToString("F3", CultureInfo.InvariantCulture);
            // The first place of arrival is never read from the declaration and always prints
            // "---".
            reportObject.FirstPlaceOfArrivalDateTime = "---";
            reportObject.PlaceOfLoading = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.PlaceOfLoadingCode) ? nctsDeclaration.NctsDeclarationHeader.PlaceOfLoadingCode : "---";
            reportObject.PlaceOfUnloading = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.PlaceOfUnloadingCode) ? nctsDeclaration.NctsDeclarationHeader.PlaceOfUnloadingCode : "---";
            reportObject.SpecificCircumstanceIndicator = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.SpecificCircumstanceIndicator.Code) ? nctsDeclaration.NctsDeclarationHeader.SpecificCircumstanceIndicator.Code : "---";
            // Helpers that take the report object as a parameter are static and write its
            // properties directly; helpers called on reportObject below are instance methods.
            PopulateParties(nctsDeclaration, reportObject);
            PopulateSecurityParties(nctsDeclaration, reportObject);
            PopulateRoutingCountries(reportObject, nctsDeclaration);
            // Counts the item rows actually present, whereas GetNumberOfForms uses the header's
            // NumberOfItems value.
            reportObject.TotalNumberOfItems = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Count.ToString(CultureInfo.InvariantCulture);
            reportObject.TotalNumberOfPackages = GetNumberOfPackages(nctsDeclaration);
            PopulateCommercialReferenceNumber(reportObject, nctsDeclaration);
            reportObject.CountryOfDispatch = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.DispatchCountry.IsoCode) ? nctsDeclaration.NctsDeclarationHeader.DispatchCountry.IsoCode : "---";
            reportObject.CountryOfDestination = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.DestinationCountry.IsoCode) ? nctsDeclaration.NctsDeclarationHeader.DestinationCountry.IsoCode : "---";
            reportObject.IdentityAtDeparture = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.DepartureTransportIdentity) ? nctsDeclaration.NctsDeclarationHeader.DepartureTransportIdentity : "---";
            reportObject.NationalityAtDeparture = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.DepartureTransportCountry.IsoCode) ? nctsDeclaration.NctsDeclarationHeader.DepartureTransportCountry.IsoCode : "---";
            reportObject.NationalityCrossingBorder = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.BorderTransportCountry.IsoCode) ? nctsDeclaration.NctsDeclarationHeader.BorderTransportCountry.IsoCode : "---";
            reportObject.IdentityCrossingBorder = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.BorderTransportIdentity) ? nctsDeclaration.NctsDeclarationHeader.BorderTransportIdentity : "---";
            reportObject.TransportModeAtBorder = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.BorderTransportMode.Code) ? nctsDeclaration.NctsDeclarationHeader.BorderTransportMode.Code : "---";
            reportObject.ConveyanceReferenceNumber = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.ConveyanceReference) ? nctsDeclaration.NctsDeclarationHeader.ConveyanceReference : "---";
            // The raw codes are kept alongside the combined LocationOfGoods text built next.
            reportObject.AgreedLocationCode = (nctsDeclaration.NctsDeclarationHeader.AgreedLocationOfGoodsCode);
            reportObject.AgreedLocationOfGoods = (nctsDeclaration.NctsDeclarationHeader.AgreedLocationOfGoods);
            reportObject.AuthorisedLocationOfGoods = (nctsDeclaration.NctsDeclarationHeader.AuthorisedLocationOfGoodsCode);
            reportObject.LocationOfGoods = (PopulateLocationOfGoods(nctsDeclaration.NctsDeclarationHeader));
            // Must run before SetFallbackInformation, which overwrites the guarantee type, number
            // and other reference set here.
            reportObject.SetGuarantee(nctsDeclaration);
            reportObject.GetTransitOffices(nctsDeclaration);
            reportObject.FormNumber = "1";
            // FormNumber is fixed to "1" and Forms holds the total form count.
            reportObject.Forms = GetNumberOfForms(reportObject, nctsDeclaration);
            var officeName = nctsDeclaration.NctsDeclarationHeader.DestinationEuCustomsOffice.Name;
            // Names over 30 characters are cut to their first 30, so the office text stays
            // "reference - name" at bounded length.
            officeName = officeName.Length > 30 ? officeName.Substring(0, 30) : officeName;
            reportObject.OfficeOfDestination = String.Format(CultureInfo.InvariantCulture, "{0} - {1}", nctsDeclaration.NctsDeclarationHeader.DestinationEuCustomsOffice.CustomsOfficeReference, officeName);
            var sb = new StringBuilder();
            // Reference, name and acceptance date each go on their own line, and empty parts are
            // skipped without leaving blank lines.
            AddtoStringBuilderWithLineSpacingIfNotEmpty(nctsDeclaration.NctsDeclarationHeader.DepartureEuCustomsOffice.CustomsOfficeReference, sb);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(nctsDeclaration.NctsDeclarationHeader.DepartureEuCustomsOffice.Name, sb);
            // ToShortDateString uses the current culture, unlike the fixed pattern used for
            // ResultLimit below.
            AddtoStringBuilderWithLineSpacingIfNotEmpty((nctsDeclaration.NctsDeclarationHeader.AcceptanceDate.HasValue) ? nctsDeclaration.NctsDeclarationHeader.AcceptanceDate.Value.ToShortDateString() : null, sb);
            reportObject.OfficeOfDeparture = sb.ToString();
            reportObject.GetListOfSeals(nctsDeclaration);
            reportObject.TransportChargesMoP = !string.IsNullOrEmpty(nctsDeclaration.NctsDeclarationHeader.MethodOfPayment.Code) ? nctsDeclaration.NctsDeclarationHeader.MethodOfPayment.Code : "---";
            // Result stays null when there is no control result code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclaration.NctsDeclarationHeader.ControlResultCode))
            {
                reportObject.Result = nctsDeclaration.NctsDeclarationHeader.ControlResultCode.Code;
            }

            if (nctsDeclaration.NctsDeclarationHeader.ControlDateLimit != null)
            {
                // Fixed day-first pattern, for example 5 March at 14:07 gives "05/03/yyyy 14:07"
                // with the year filled in.
                reportObject.ResultLimit = nctsDeclaration.NctsDeclarationHeader.ControlDateLimit.Value.ToString("dd/MM/yyyy HH:mm",CultureInfo.InvariantCulture);
            }

            // Items are built last, from the same declaration, after all header fields are set.
            reportObject.GetTsadItems(nctsDeclaration);
            return reportObject;
        }

        /// <summary>
        /// Each present value is wrapped in square brackets and joined with ", " in the fixed order
        /// agreed code, agreed location, authorised code, sub place; for example only a code "X1"
        /// and sub place "Y" give "[X1], [Y]", and nothing present gives an empty string.
        /// </summary>
        private static string PopulateLocationOfGoods(NctsDeclarationHeader nctsDeclarationNctsDeclarationHeader)
        {
            var sb = new StringBuilder();
            if (!String.IsNullOrEmpty(nctsDeclarationNctsDeclarationHeader.AgreedLocationOfGoodsCode))
            {
                sb.Append(string.Format("[{0}]", nctsDeclarationNctsDeclarationHeader.AgreedLocationOfGoodsCode));
            }

            if (!String.IsNullOrEmpty(nctsDeclarationNctsDeclarationHeader.AgreedLocationOfGoods))
            {
                // The separator is added only when something was appended before, so the first
                // bracketed value never starts with a comma.
                sb.Append(string.Format("{0}[{1}]", sb.Length > 0 ? ", " : string.Empty, nctsDeclarationNctsDeclarationHeader.AgreedLocationOfGoods));
            }

            if (!String.IsNullOrEmpty(nctsDeclarationNctsDeclarationHeader.AuthorisedLocationOfGoodsCode))
            {
                sb.Append(string.Format("{0}[{1}]", sb.Length > 0 ? ", " : string.Empty, nctsDeclarationNctsDeclarationHeader.AuthorisedLocationOfGoodsCode));
            }

            if (!String.IsNullOrEmpty(nctsDeclarationNctsDeclarationHeader.CustomsSubPlace))
            {
                sb.Append(string.Format("{0}[{1}]", sb.Length > 0 ? ", " : string.Empty, nctsDeclarationNctsDeclarationHeader.CustomsSubPlace));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Joins the routing country ISO codes in itinerary order with ", "; with no itineraries
        /// the property is left unset.
        /// </summary>
        private static void PopulateRoutingCountries(TsadReportObject tsadReportObject, NctsDeclaration nctsDeclaration)
        {
            if (nctsDeclaration.NctsDeclarationHeader.NctsItineraries.Count == 0)
            {
                return;
            }
            var sb = new StringBuilder();
            foreach (var itinery in nctsDeclaration.NctsDeclarationHeader.NctsItineraries)
            {
                sb.Append(itinery.Country.IsoCode);
                sb.Append(", ");
            }
            // Drops the trailing ", " added after the last code; safe because the empty case
            // returned earlier.
            tsadReportObject.CountriesOfRoutingCodes = sb.ToString(0, sb.Length - 2);
        }

        private static void PopulateCommercialReferenceNumber(TsadReportObject tsadReportObject, NctsDeclaration declaration)
        {
            // Falls back to the declaration's local reference when the header has no commercial
            // reference.
            tsadReportObject.CommercialReferenceNumber = !String.IsNullOrEmpty(declaration.NctsDeclarationHeader.CommercialReferenceNumber) ? declaration.NctsDeclarationHeader.CommercialReferenceNumber : declaration.LocalReference;
        }

        /// <summary>
        /// Reads only the first guarantee and its first reference for type, number and other
        /// reference; with no guarantees all three stay unset.
        /// </summary>
        private void SetGuarantee(NctsDeclaration nctsDeclaration)
        {
            if (nctsDeclaration.NctsDeclarationHeader.Guarantees.Count == 0)
            {
                return;
            }

            GuaranteeType = (nctsDeclaration.NctsDeclarationHeader.Guarantees[0].NctsGuaranteeType.NctsGuaranteeTypeCode);
            GuaranteeNumber = (nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].ReferenceNumber);
            GuaranteeOtherReference = (nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].OtherReference);
            // When the first reference has no validity limitations,
            // NotValidForOtherContractingParties and NotValidForEc are both left unset.
            if (nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].GuaranteeValidityLimitations.Count == 0)
            {
                return;
            }

            var sb = new StringBuilder();
            foreach (var guaranteeValidityLimitation in nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].GuaranteeValidityLimitations)
            {
                sb.Append(guaranteeValidityLimitation.Country.IsoCode);
                sb.Append(", ");
            }

            // Country codes of the limitations joined with ", ", with the trailing separator
            // removed.
            NotValidForOtherContractingParties = sb.ToString(0, sb.Length - 2);

            var sb2 = new StringBuilder();
            // One flag per guarantee, taken from each guarantee's first reference: true gives "1",
            // false or no value gives "0"; for example two guarantees flagged true and unset give
            // "1, 0".
            foreach (var guarantee in nctsDeclaration.NctsDeclarationHeader.Guarantees)
            {
                sb2.Append(guarantee.GuaranteeReferences[0].IsNotValidForEc.HasValue ? (guarantee.GuaranteeReferences[0].IsNotValidForEc.Value ? "1" : "0") : "0");
                sb2.Append(", ");
            }

            NotValidForEc = sb2.ToString(0, sb2.Length - 2);
        }

        /// <summary>
        /// NumberOfSeals holds the seal count as invariant text; Seals holds the compressed seal
        /// list from DetermineSealsToPrint and stays null when there are no seals.
        /// </summary>
        private void GetListOfSeals(NctsDeclaration nctsDeclaration)
        {
            NumberOfSeals = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationSeals.Count.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(NumberOfSeals))
            {
                NumberOfSeals = "---";
                return;
            }
            var listOfSeals = new List<string>();
            DetermineSealsToPrint(nctsDeclaration, listOfSeals);
            if (listOfSeals.Count == 0)
            {
                return;
            }

            // Joins the selected seals with ", " and trims the final separator.
            var sb = new StringBuilder();
            foreach (string seal in listOfSeals)
            {
                sb.Append(seal);
                sb.Append(", ");
            }

            Seals = sb.ToString(0, sb.Length - 2);
        }

        /// <summary>
        /// Sorts the seal numbers and keeps only the first and last of each run of consecutive
        /// numbers, plus isolated ones, in listOfSeals, which the caller passes in empty.
        /// </summary>
        private static void DetermineSealsToPrint(NctsDeclaration nctsDeclaration, List<string> listOfSeals)
        {
            // Numbers of up to two characters are left-padded with spaces to three, so short
            // numbers sort before longer ones and GetIndex always has two characters to read; the
            // padding stays in the printed values.
            var orderedSeals = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationSeals.Select(declaredSeal => new { SealNumber = declaredSeal.SealNumber.Length <= 2 ? declaredSeal.SealNumber.PadLeft(3) : declaredSeal.SealNumber })
                                                                                         .OrderBy(seal => seal.SealNumber)
                                                                                         .Select(seal => seal.SealNumber)
                                                                                         .ToArray();
            if (orderedSeals.Length == 0)
            {
                return;
            }

            listOfSeals.Add(orderedSeals[0]);
            // previousSealPosition tracks the index of the last seal seen, which is the end of the
            // current run.
            int previousSealPosition = GetIndex(listOfSeals[0]);

            for (int i = 1; i < orderedSeals.Length;i++ )
            {
                var currentSeal = orderedSeals[i];
                
                var currentSealPosition = GetIndex(currentSeal);
                // A seal whose index is exactly one above the previous one extends the run and is
                // not added yet.
                if (currentSealPosition - 1 == previousSealPosition)
                {
                    previousSealPosition = currentSealPosition;
                }
                else
                {
                    // On a gap, the seal that ended the previous run is added unless it already
                    // started that run, then the new seal starts the next run.
                    if (!listOfSeals.Contains(orderedSeals[i - 1]))
                    {
                        listOfSeals.Add(orderedSeals[i - 1]);
                    }

                    listOfSeals.Add(currentSeal);
                    previousSealPosition = currentSealPosition;
                }
            }
            // Closes the last run. Example: seals 1, 2, 3, 7 pad to "  1", "  2", "  3", "  7"
            // with indices 2, 3, 4, 8; 2 and 3 extend the run, at 7 the "  3" is added followed by
            // "  7", giving "  1", "  3", "  7".
            if (orderedSeals.Length > 1 && !listOfSeals.Contains(orderedSeals[orderedSeals.Length - 1]))
            {
                listOfSeals.Add(orderedSeals[orderedSeals.Length - 1]);
            }
        }

        /// <summary>
        /// Scores a seal from its last two characters only, by position in a space-digits-uppercase
        /// alphabet where space is 0, '0' is 1 and 'A' is 11, as tens-place times 100 plus
        /// units-place.
        /// </summary>
        private static int GetIndex(string seal)
        {
            char[] letters = seal.ToCharArray();

            // A character outside the alphabet, such as a lowercase letter, gets -1 from IndexOf.
            int prefix = " 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(letters[letters.Length - 2]);
            int postfix = " 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(letters[letters.Length - 1]);
            // Example: "  7" gives 0 * 100 + 8 = 8; "X12" gives 2 * 100 + 3 = 203.
            return prefix * 100 + postfix;
        }

        /// <summary>
        /// Orders transit offices by their Order value and fills up to six slots with their
        /// references; missing slots are empty strings and offices beyond the sixth are not shown.
        /// </summary>
        private void GetTransitOffices(NctsDeclaration nctsDeclaration)
        {
            var transitOffices = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.OrderBy(x => x.Order).ToList();

            OfficesOfTransit1 = transitOffices.Count == 0 ? string.Empty : transitOffices[0].EuCustomsOffice.CustomsOfficeReference;

            OfficesOfTransit2 = transitOffices.Count < 2 ? string.Empty : transitOffices[1].EuCustomsOffice.CustomsOfficeReference;

            OfficesOfTransit3 = transitOffices.Count < 3 ? string.Empty : transitOffices[2].EuCustomsOffice.CustomsOfficeReference;

            OfficesOfTransit4 = transitOffices.Count < 4 ? string.Empty : transitOffices[3].EuCustomsOffice.CustomsOfficeReference;

            OfficesOfTransit5 = transitOffices.Count < 5 ? string.Empty : transitOffices[4].EuCustomsOffice.CustomsOfficeReference;

            OfficesOfTransit6 = transitOffices.Count < 6 ? string.Empty : transitOffices[5].EuCustomsOffice.CustomsOfficeReference;
        }

        /// <summary>
        /// A header total always wins, even when it is zero; otherwise the packages of all items
        /// are summed.
        /// </summary>
        private static string GetNumberOfPackages(NctsDeclaration nctsDeclaration)
        {
            var totalNumberOfPackages = nctsDeclaration.NctsDeclarationHeader.TotalNumberOfPackages;
            if (totalNumberOfPackages.HasValue)
            {
                return totalNumberOfPackages.Value.ToString(CultureInfo.InvariantCulture);
            }

            var totalNumberofPackages = (from item in nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems
                                         from package in item.NctsPackages
                                         select package.NumberOfPackages)
                                         .Sum();
            
            // A sum of zero, which also results when there are no packages, gives "---" instead of
            // "0".
            if (totalNumberofPackages.HasValue && totalNumberofPackages != 0)
            {
                return totalNumberofPackages.Value.ToString(CultureInfo.InvariantCulture);
            }

            return "---";
        }

        /// <summary>
        /// Five or fewer items give "2"; above that, integer division gives items / 5 + 1, for
        /// example 12 items give 3 and 10 items give 3.
        /// </summary>
        private static string GetNumberOfForms(TsadReportObject tsadReportObject, NctsDeclaration nctsDeclaration)
        {
            int numberOfItems = nctsDeclaration.NctsDeclarationHeader.NumberOfItems;

            if (numberOfItems <= 5)
            {
                return "2";
            }

            return ((numberOfItems/5) + 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each party's TIN is stored separately from its address, which is built without the TIN;
        /// only the return-copy office is built with its TIN included.
        /// </summary>
        private static void PopulateParties(NctsDeclaration declaration, TsadReportObject tsadReportObject)
        {
            tsadReportObject.ConsigneeTin = declaration.NctsDeclarationHeader.ConsigneeParty.TraderIdentityNumber;
            tsadReportObject.Consignee = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.ConsigneeParty);

            tsadReportObject.ConsignorTin = declaration.NctsDeclarationHeader.ConsignorParty.TraderIdentityNumber;
            tsadReportObject.Consignor = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.ConsignorParty);

            tsadReportObject.PrincipalTin = declaration.NctsDeclarationHeader.PrincipalParty.TraderIdentityNumber;
            tsadReportObject.Principal = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.PrincipalParty);

            tsadReportObject.OfficeToReturnCopy = NctsReportPartyAddress.BuildWithTin(declaration.NctsDeclarationHeader.ReturnCustomsOfficeParty);
        }

        /// <summary>
        /// Same split of TIN and address for the security consignee, consignor and carrier.
        /// </summary>
        private static void PopulateSecurityParties(NctsDeclaration declaration, TsadReportObject tsadReportObject)
        {
            tsadReportObject.SecConsigneeTin = declaration.NctsDeclarationHeader.SecurityConsigneeParty.TraderIdentityNumber;
            tsadReportObject.SecConsignee = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.SecurityConsigneeParty);

            tsadReportObject.SecConsignorTin = declaration.NctsDeclarationHeader.SecurityConsignorParty.TraderIdentityNumber;
            tsadReportObject.SecConsignor = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.SecurityConsignorParty);

            tsadReportObject.SecCarrierTin = declaration.NctsDeclarationHeader.SecurityCarrierParty.TraderIdentityNumber;
            tsadReportObject.SecCarrier = NctsReportPartyAddress.BuildWithoutTin(declaration.NctsDeclarationHeader.SecurityCarrierParty);

            // A null authorised-consignee EORI becomes an empty string, not "---".
            tsadReportObject.TraderAuthorisedConsignee = !string.IsNullOrEmpty(declaration.NctsDeclarationHeader.AuthorisedConsigneeEori) ? declaration.NctsDeclarationHeader.AuthorisedConsigneeEori : string.Empty;
        }

        /// <summary>
        /// Must be called after GetTsadHeaderInformation, because it replaces the guarantee type
        /// and number from the declaration with the fallback profile's values and clears the other
        /// reference.
        /// </summary>
        public void SetFallbackInformation(INctsProfileFallback nctsFallback, string serialNumber)
        {
            IsFallback = true;
            SerialNumber = serialNumber;
            BusinessContinuityAuthorisationNumber = nctsFallback.BusinessContinuityAuthorisationNumber;
            AccountName = nctsFallback.AuthorisedConsignor;
            // Both dates use the local clock and current-culture formats: "d" gives the short date
            // and "g" the short date and time.
            var currentDate = DateTime.Now;
            ConsignmentDate = currentDate.ToString("d");
            InitiationDetail = string.Format("INITIATED ON {0:g}", currentDate);
            GuaranteeNumber = nctsFallback.GuaranteeReference; 
            GuaranteeType = nctsFallback.GuaranteeType.NctsGuaranteeTypeCode;
            GuaranteeOtherReference = null;
        }

        /// <summary>
        /// Skips null or empty text and puts a line break only between entries, so the result never
        /// starts or ends with a blank line.
        /// </summary>
        private static void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, StringBuilder stringBuildertoAppendTo)
        {
            if (string.IsNullOrEmpty(stringToAppend))
            {
                return;
            }

            if (stringBuildertoAppendTo.Length > 0)
            {
                stringBuildertoAppendTo.AppendLine();
            }

            stringBuildertoAppendTo.Append(stringToAppend);
        }

        /// <summary>
        /// The get tsad items.
        /// </summary>
        /// <param name="declaration">
        /// The declaration.
        /// </param>
        private void GetTsadItems(NctsDeclaration declaration)
        {
            // Rebuilds the list, producing one report item per declaration item in the header's
            // order.
            m_Items = new List<TsadReportItemObject>();
            var declarationItems = declaration.NctsDeclarationHeader.NctsDeclarationItems.Select(declarationItem => declarationItem).ToList();

            foreach (var item in declarationItems)
            {
                m_Items.Add(TsadReportItemObject.PopulateItemObject(item));
            }
        }
    }
}
