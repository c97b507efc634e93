/*
 * Builds a flat header model of preformatted strings and flags for a customs declaration report
 * from an ICdsDeclaration and a currency-to-rate dictionary. The static factory sets the
 * signature, place-and-date and user name first. PopulateFromCdsDeclaration then fills the rest in
 * three passes: scalar fields, the six parties, and the list-valued sections. Lists are rendered
 * as pipe-joined values, as newline-separated rows, or split into two columns by odd and even
 * Order. The rate dictionary is kept in a static field, so it is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Reporting.Reports.ArrivedStatus;
using CYRETIX.Sequoia.Reporting.Reports.Properties;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    using CYRETIX.Sequoia.Server.Client;

    /// <summary>
    /// Holds no per-instance state beyond the auto-properties below, since the one field is static.
    /// </summary>
    [Serializable]
    public class ExportDeclarationDataSource
    {
        /// <summary>
        /// Static, so each PopulateFromCdsDeclaration call overwrites it for every instance; within
        /// this class it is read only by the null check that decides whether population runs.
        /// </summary>
        private static IDictionary<string, Decimal> m_ExchangeRates;

        #region Constructor

        /// <summary>
        /// Parameterless so object initialisers can build it;
        /// GenerateCdsExportReportHeaderDataSource is the path that fills the properties.
        /// </summary>
        public ExportDeclarationDataSource()
        {
        }

        #endregion

        #region Accessors

        /// <summary>
        /// No method in this class assigns it, so it stays false unless a caller sets it.
        /// </summary>
        public bool HideSeeAttachedListOfItemsBand { get; set; }

        /// <summary>
        /// No method in this class assigns it, so it stays null unless a caller sets it.
        /// </summary>
        public IList<ExportDeclarationLoiDataSource> ItemOne { get; set; }

        /// <summary>
        /// Set to the fixed value "1" during population.
        /// </summary>
        public string Forms { get; set; }

        /// <summary>
        /// "1" when the declaration or any of its items has a container, otherwise "0"; see
        /// PopulateContainersIndicator.
        /// </summary>
        public string ContainersIndicator { get; set; }

        public string ReportTitle { get; set; }

        public string DeclarationStatus { get; set; }

        public string DepartureDateTime { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// First two characters of the mapped declaration type; the remainder goes to
        /// AdditionalDeclarationType.
        /// </summary>
        public string DeclarationType { get; set; }

        public string AdditionalDeclarationType { get; set; }

        public string TraderReference { get; set; }

        /// <summary>
        /// Three lines: name, street, then country, postcode and city; empty when the party is
        /// null.
        /// </summary>
        public string FormattedExporter { get; set; }

        /// <summary>
        /// Null when the exporter party is null, because it is read with a null-conditional.
        /// </summary>
        public string ExporterEori { get; set; }

        public string FormattedConsignee { get; set; }

        public string ConsigneeEori { get; set; }

        public string FormattedConsignor { get; set; }

        public string ConsignorEori { get; set; }

        public string FormattedCarrier { get; set; }

        public string CarrierEori { get; set; }

        public string FormattedDeclarant { get; set; }

        public string DeclarantEori { get; set; }

        public string FormattedRepresentative { get; set; }

        public string RepresentativeEori { get; set; }

        /// <summary>
        /// Routing countries joined with "|", e.g. "FR|DE"; left null when the source list is null.
        /// </summary>
        public string RoutingCountries { get; set; }

        public string OfficeOfExit { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public string RepresentativeStatus { get; set; }

        /// <summary>
        /// "type|identity" from MapTransportType, with "-" for a missing half.
        /// </summary>
        public string DepartureTransport { get; set; }

        public string BorderTransportMode { get; set; }

        public string BorderTransportCountry { get; set; }

        public string BorderTransportNationality { get; set; }

        public string InlandTransportMode { get; set; }

        /// <summary>
        /// Computed on each read: the barcode is hidden when there is no MRN or the declaration is
        /// a trader dress rehearsal. Population turns a null MRN into an empty string, so both
        /// cases hit the first test.
        /// </summary>
        public bool HideBarcode { get { return String.IsNullOrEmpty(MovementReferenceNumber) || IsTraderDressRehersal; } }

        public string TotalPackages { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        /// <summary>
        /// Currency code and amount to two decimals, e.g. "USD 1234.50"; see MapInvoiceTotal.
        /// </summary>
        public string InvoiceTotal { get; set; }

        public string DeliveryTerms { get; set; }

        /// <summary>
        /// The declaration's own rate, written with the invariant culture so the decimal point is
        /// always '.'.
        /// </summary>
        public string ExchangeRate { get; set; }

        public string AcceptanceExchangeRate { get; set; }

        public string NatureOfTransaction { get; set; }

        public string SpecificCircumstanceIndicator { get; set; }

        public string IdentificationOfWarehouse { get; set; }

        public string SupervisingOffice { get; set; }

        /// <summary>
        /// Entries with odd Order go here and entries with even Order go to column two, one per
        /// line.
        /// </summary>
        public string AuthorisationHoldersColumnOne { get; set; }

        public string AuthorisationHoldersColumnTwo { get; set; }

        /// <summary>
        /// Container numbers, one per line.
        /// </summary>
        public string ContainerNumbers { get; set; }

        public string Guarantees { get; set; }

        public string AdditionalFiscalReferencesColumnOne { get; set; }

        public string AdditionalFiscalReferencesColumnTwo { get; set; }

        public string AdditionalSupplyChainActorsColumnOne { get; set; }

        public string AdditionalSupplyChainActorsColumnTwo { get; set; }

        public string AdditionalInformationColumnOne { get; set; }

        public string AdditionalInformationColumnTwo { get; set; }

        public string PreviousDocuments { get; set; }

        public string Seals { get; set; }

        public string NumberOfItems { get; set; }

        /// <summary>
        /// Written with the invariant culture, so 12.5 becomes "12.5" whatever the thread culture.
        /// </summary>
        public string GrossMass { get; set; }

        /// <summary>
        /// Formatted as dd/MM/yyyy HH:mm; empty when the declaration has no acceptance date.
        /// </summary>
        public string AcceptanceDate { get; set; }

        public string LocationOfGoods { get; set; }

        public string OfficeOfPresentation { get; set; }

        public string StatusDateTime { get; set; }

        /// <summary>
        /// Set by the factory from the site name and today's date, not from the declaration.
        /// </summary>
        public string PlaceAndDate { get; set; }

        public string SignatureAndName { get; set; }

        /// <summary>
        /// Set to true only when the additional information list is empty; otherwise it keeps its
        /// default of false.
        /// </summary>
        public bool OmitAdditionalInformation { get; set; }

        /// <summary>
        /// Copied from the declaration; it also hides the barcode through HideBarcode.
        /// </summary>
        public bool IsTraderDressRehersal { get; set; }

        public string UserNameToDisplay { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Entry point. The three factory-set values are assigned before population, so they
        /// survive even when population exits early on a null declaration or null rate dictionary.
        /// </summary>
        public static ExportDeclarationDataSource GenerateCdsExportReportHeaderDataSource(
            ICdsDeclaration cdsDeclaration,
            IDictionary<string, Decimal> exchangeRates,
            string organisationName,
            string siteName,
            string usernameToDisplay)
        {
            // With OverrideOrganisationPrinting on, the signature is the declarant's name, or null
            // when there is no declarant; otherwise it is the organisation name passed in. The
            // date uses the current culture's short date pattern, after three spaces.
            var returnDataSource =
                new ExportDeclarationDataSource
                    {
                        SignatureAndName =
                            Settings.Default.OverrideOrganisationPrinting
                                ? cdsDeclaration.Declarant?.Name
                                : organisationName,
                        PlaceAndDate = string.Format("{0}   {1:d}", siteName, DateTime.Now),
                        UserNameToDisplay = usernameToDisplay
                    };

            // Fills every remaining property from the declaration.
            returnDataSource.PopulateFromCdsDeclaration(cdsDeclaration, exchangeRates);

            return returnDataSource;
        }

        /// <summary>
        /// Returns early when either argument is null, which leaves every declaration-derived
        /// property at its default. The rate dictionary is stored before that check.
        /// </summary>
        private void PopulateFromCdsDeclaration(ICdsDeclaration cdsDeclaration, IDictionary<string, Decimal> exchangeRates)
        {
            m_ExchangeRates = exchangeRates;

            if (m_ExchangeRates == null || cdsDeclaration == null)
                return;

            // Simple fields go first and also compute ContainersIndicator, which reads both
            // declaration-level and item-level containers.
            PopulateSimpleProperties(cdsDeclaration);

            PopulateParties(cdsDeclaration);

            PopulateComplexProperties(cdsDeclaration);

            // The currency is compared with GBP case-insensitively, so "gbp" also yields an empty
            // rate. Checking for an empty currency first keeps a null key out of the dictionary
            // lookup.
            AcceptanceExchangeRate = !string.IsNullOrEmpty(cdsDeclaration.InvoiceCurrency) && !"GBP".Equals(cdsDeclaration.InvoiceCurrency, StringComparison.OrdinalIgnoreCase) 
                ? MapExchangeRate(cdsDeclaration.InvoiceCurrency, exchangeRates) 
                : string.Empty;
        }

        private void PopulateSimpleProperties(ICdsDeclaration cdsDeclaration)
        {
            // Fixed title and form count; neither is read from the declaration.
            ReportTitle = "Import";
            Forms = "1";
            // Null-conditional, so a null item list gives a null count rather than "0".
            NumberOfItems = cdsDeclaration.DeclarationItems?.Count.ToString();
            TotalPackages = cdsDeclaration.TotalPackages?.ToString();

            // The mapped code is split by position. For example, a mapped value "ABC" gives
            // DeclarationType "AB" and AdditionalDeclarationType "C". A value of two characters or
            // fewer gives an empty additional type.
            var declarationType = ArrivedStatusDeclarationTypeHelper.MapDeclarationType(cdsDeclaration.DeclarationStatus, cdsDeclaration.DeclarationType);
            DeclarationType = !string.IsNullOrEmpty(declarationType) ? declarationType.Substring(0, 2) : string.Empty;
            AdditionalDeclarationType = declarationType?.Length > 2 ? declarationType?.Substring(2) : string.Empty;
            // Coalesced to empty so HideBarcode's IsNullOrEmpty test and the report both see a
            // string.
            MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber ?? string.Empty;
            TraderReference = cdsDeclaration.TraderReference;
            LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber;
            DispatchCountry = cdsDeclaration.DispatchCountry;
            DestinationCountry = cdsDeclaration.DestinationCountry;
            RepresentativeStatus = cdsDeclaration.Representation.ToString();

            // The same formatter serves departure and border transport: type and identity joined
            // by "|".
            DepartureTransport = MapTransportType(cdsDeclaration.TransportTypeOnDeparture, cdsDeclaration.TransportIdentityOnDeparture);
            DeliveryTerms = MapDeliveryTerms(cdsDeclaration.DeliveryTerms, cdsDeclaration.DeliveryTermsLocation, cdsDeclaration.DeliveryTermsUnLocation);
            BorderTransportNationality = MapTransportType(cdsDeclaration.TransportTypeAtBorder, cdsDeclaration.TransportIdentityAtBorder);
            // Nullable mode values are converted with ToString only when present; empty otherwise.
            BorderTransportMode = cdsDeclaration.BorderTransportMode != null ? cdsDeclaration.BorderTransportMode.Value.ToString() : String.Empty;
            BorderTransportCountry = cdsDeclaration.TransportCountryAtBorder;
            InlandTransportMode = cdsDeclaration.InlandTransportMode != null ? cdsDeclaration.InlandTransportMode.Value.ToString() : String.Empty;

            ContainersIndicator = PopulateContainersIndicator(cdsDeclaration);
            // Combines currency and amount.
            InvoiceTotal = MapInvoiceTotal(cdsDeclaration.InvoiceCurrency, cdsDeclaration.InvoiceTotal);
            ExchangeRate = cdsDeclaration.ExchangeRate.HasValue ? cdsDeclaration.ExchangeRate.Value.ToString(CultureInfo.InvariantCulture) : String.Empty;
            NatureOfTransaction = cdsDeclaration.NatureOfTransaction;
            GrossMass = cdsDeclaration.GrossMass.HasValue ? cdsDeclaration.GrossMass.Value.ToString(CultureInfo.InvariantCulture) : String.Empty;
            LocationOfGoods = MapLocationOfGoods(cdsDeclaration.GoodsLocationCountry, cdsDeclaration.GoodsLocationDetail, cdsDeclaration.GoodsLocationQualifier, cdsDeclaration.GoodsLocationType);
            // The format string's "/" is the culture's date separator in .NET custom formats, so
            // it may print differently under other cultures.
            AcceptanceDate = cdsDeclaration.CdsAcceptanceDate.HasValue ? string.Format("{0:dd/MM/yyyy HH:mm}", cdsDeclaration.CdsAcceptanceDate.Value) : String.Empty;
            StatusDateTime = string.Format("{0:dd/MM/yyyy HH:mm}", cdsDeclaration.StatusDateTime);
            OfficeOfPresentation = cdsDeclaration.PresentationOffice;
            SupervisingOffice = cdsDeclaration.SupervisingOffice;
            IdentificationOfWarehouse = cdsDeclaration.WarehouseIdentity;
            DeclarationStatus = cdsDeclaration.DeclarationStatus.Description;
            OfficeOfExit = cdsDeclaration.OfficeOfExit;
            SpecificCircumstanceIndicator = cdsDeclaration.SpecificCircumstanceType;
            TransportChargesMethodOfPayment = cdsDeclaration.TransportChargesMethodOfPayment;
            IsTraderDressRehersal = cdsDeclaration.IsTraderDressRehearsal;
        }

        /// <summary>
        /// Returns empty only when both type and identity are absent. Otherwise each missing half
        /// becomes "-", e.g. (3, null) gives "3|-" and (null, "ABC") gives "-|ABC".
        /// </summary>
        private string MapTransportType(int? typeOnDeparture, string identityOnDeparture)
        {
            if (typeOnDeparture == null && String.IsNullOrEmpty(identityOnDeparture))
                return String.Empty;

            // The type is written with the current culture's integer formatting.
            var stringToReturn = new StringBuilder(typeOnDeparture != null ? string.Format("{0}|", typeOnDeparture.Value) : "-|");

            stringToReturn.Append(!String.IsNullOrEmpty(identityOnDeparture) ?  identityOnDeparture : "-");

            return stringToReturn.ToString();
        }

        /// <summary>
        /// Produces "terms|place". The named location wins over the UN location code, which is used
        /// only when the location is empty. For example, ("FOB", "", "GBLON") gives "FOB|GBLON",
        /// and ("", "Dock 4", "GBLON") gives "-|Dock 4".
        /// </summary>
        private string MapDeliveryTerms(
            string cdsDeclarationDeliveryTerms,
            string cdsDeclarationDeliveryTermsLocation,
            string cdsDeclarationDeliveryTermsUnLocation)
        {
            if (String.IsNullOrEmpty(cdsDeclarationDeliveryTerms)
                && String.IsNullOrEmpty(cdsDeclarationDeliveryTermsLocation)
                && String.IsNullOrEmpty(cdsDeclarationDeliveryTermsUnLocation))
                return String.Empty;

            var stringToReturn = new StringBuilder(!String.IsNullOrEmpty(cdsDeclarationDeliveryTerms)
                ? string.Format("{0}|", cdsDeclarationDeliveryTerms)
                : "-|");

            // Returns early so the UN location is never appended after a named location.
            if (!String.IsNullOrEmpty(cdsDeclarationDeliveryTermsLocation))
                return stringToReturn.Append(cdsDeclarationDeliveryTermsLocation).ToString();

            stringToReturn.Append(!String.IsNullOrEmpty(cdsDeclarationDeliveryTermsUnLocation) ? cdsDeclarationDeliveryTermsUnLocation : "-");

            return stringToReturn.ToString();
        }

        /// <summary>
        /// Returns "currency amount" with the amount to two decimals in invariant culture. The
        /// final Trim removes the leading space when only the amount is present, e.g. (null,
        /// 1234.5) gives "1234.50", and ("USD", null) gives "USD".
        /// </summary>
        private string MapInvoiceTotal(
            string cdsDeclarationInvoiceCurrency,
            decimal? cdsDeclarationInvoiceTotal)
        {
            if (String.IsNullOrEmpty(cdsDeclarationInvoiceCurrency)
                && cdsDeclarationInvoiceTotal == null)
                return String.Empty;

            var stringToReturn = new StringBuilder(!String.IsNullOrEmpty(cdsDeclarationInvoiceCurrency)
                ? cdsDeclarationInvoiceCurrency
                : string.Empty);
            stringToReturn.Append(cdsDeclarationInvoiceTotal != null
                ? string.Format(" {0}", cdsDeclarationInvoiceTotal.Value.ToString("F2", CultureInfo.InvariantCulture)) 
                : string.Empty);

            return stringToReturn.ToString().Trim();
        }

        /// <summary>
        /// Concatenates country, type, qualifier and detail with no separators, in that order,
        /// which differs from the parameter order. For example, "GB", "A", "U" and "XYZ" give
        /// "GBAUXYZ". Returns empty when all four are empty.
        /// </summary>
        private string MapLocationOfGoods(
            string cdsDeclarationGoodsLocationCountry,
            string cdsDeclarationGoodsLocationDetail,
            string cdsDeclarationGoodsLocationQualifier,
            string cdsDeclarationGoodsLocationType)
        {
            var stringToReturn = new StringBuilder(!String.IsNullOrEmpty(cdsDeclarationGoodsLocationCountry)
                ? cdsDeclarationGoodsLocationCountry
                : string.Empty);

            stringToReturn.Append(!String.IsNullOrEmpty(cdsDeclarationGoodsLocationType)
                ? cdsDeclarationGoodsLocationType
                : string.Empty);

            stringToReturn.Append(!String.IsNullOrEmpty(cdsDeclarationGoodsLocationQualifier)
                ? cdsDeclarationGoodsLocationQualifier
                : string.Empty);

            stringToReturn.Append(!String.IsNullOrEmpty(cdsDeclarationGoodsLocationDetail)
                ? cdsDeclarationGoodsLocationDetail
                : string.Empty);

            return stringToReturn.ToString();
        }

        /// <summary>
        /// Identifiers are read with null-conditionals and MapParty returns empty for a null party,
        /// so a missing party blanks its fields without throwing.
        /// </summary>
        private void PopulateParties(ICdsDeclaration cdsDeclaration)
        {
            ExporterEori = cdsDeclaration.Exporter?.IdentificationNumber;
            ConsigneeEori = cdsDeclaration.Consignee?.IdentificationNumber;  
            DeclarantEori = cdsDeclaration.Declarant?.IdentificationNumber;
            ConsignorEori = cdsDeclaration.Consignor?.IdentificationNumber;
            CarrierEori = cdsDeclaration.Carrier?.IdentificationNumber;
            RepresentativeEori = cdsDeclaration.Representative?.IdentificationNumber;

            FormattedExporter = MapParty(cdsDeclaration.Exporter);
            FormattedConsignee = MapParty(cdsDeclaration.Consignee);
            FormattedDeclarant = MapParty(cdsDeclaration.Declarant);
            FormattedConsignor = MapParty(cdsDeclaration.Consignor);
            FormattedCarrier = MapParty(cdsDeclaration.Carrier);
            FormattedRepresentative = MapParty(cdsDeclaration.Representative);
        }

        /// <summary>
        /// Each helper writes only its own properties, so their order does not affect the result.
        /// </summary>
        private void PopulateComplexProperties(ICdsDeclaration cdsDeclaration)
        {
            PopulateContainers(cdsDeclaration.Containers);
            PopulateSeals(cdsDeclaration.Seals);
            PopulateRoutingCountries(cdsDeclaration.RoutingCountries);
            PopulateAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            PopulatePreviousDocuments(cdsDeclaration.PreviousDocuments);
            PopulateAdditionalFiscalReferences(cdsDeclaration.AdditionalFiscalReferences);
            PopulateAdditionalSupplyChainActors(cdsDeclaration.AdditionalSupplyChainActors);
            PopulateGuarantees(cdsDeclaration.Guarantees);
            PopulateAdditionalInformation(cdsDeclaration.AdditionalInformation);
        }

        /// <summary>
        /// A null list leaves RoutingCountries untouched (null); an empty list sets it to an empty
        /// string.
        /// </summary>
        private void PopulateRoutingCountries(IList<ICdsDeclarationRoutingCountry> routingCountries)
        {
            if (routingCountries == null)
                return;

            RoutingCountries = routingCountries.Any()
                ? String.Join(
                    "|",
                    routingCountries.Select(
                        x => x.Country).ToList())
                : String.Empty;
        }

        /// <summary>
        /// Same null and empty handling as routing countries, but each number goes on its own line.
        /// </summary>
        private void PopulateContainers(IList<ICdsContainer> cdsDeclarationContainers)
        {
            if (cdsDeclarationContainers == null)
                return;

            ContainerNumbers = cdsDeclarationContainers.Any()
                ? String.Join(
                    Environment.NewLine,
                    cdsDeclarationContainers.Select(
                        x => x.Number).ToList())
                : String.Empty;
        }

        /// <summary>
        /// Seal identification numbers, one per line, with the same null and empty handling.
        /// </summary>
        private void PopulateSeals(IList<ICdsDeclarationSeal> cdsDeclarationSeals)
        {
            if (cdsDeclarationSeals == null)
                return;

            Seals = cdsDeclarationSeals.Any()
                ? String.Join(
                    Environment.NewLine,
                    cdsDeclarationSeals.Select(
                        x => x.IdentificationNumber).ToList())
                : String.Empty;
        }

        /// <summary>
        /// Unlike the three list methods above, this calls Any directly, so the list must not be
        /// null. An empty list returns without touching the two column properties.
        /// </summary>
        private void PopulateAuthorisationHolders(IList<ICdsAuthorisationHolder> cdsDeclarationAuthorisationHolders)
        {
            if (cdsDeclarationAuthorisationHolders.Any() == false)
                return;

            var authorisationHolderColumnOne = new StringBuilder();
            var authorisationHolderColumnTwo = new StringBuilder();

            // Entries are taken in list order, not sorted by Order. The Order parity picks the
            // column.
            foreach (var authorisationHolder in cdsDeclarationAuthorisationHolders)
            {
                // For example, orders 1, 2, 3 and 4 put entries 1 and 3 in column one and entries
                // 2 and 4 in column two.
                if (authorisationHolder.Order % 2 != 0)
                {
                    // Orders 1 and 2 are each the first row of their column, so a line break is
                    // added only from order 3 upward. With orders 1 to 4 each column ends up with
                    // two lines and no leading break.
                    if(authorisationHolder.Order > 2)
                        authorisationHolderColumnOne.Append(Environment.NewLine);
                    // "code|identifier", with trailing pipes and hyphens trimmed, so an entry such
                    // as "X|-" is shown as "X".
                    authorisationHolderColumnOne.Append(string.Concat(
                        authorisationHolder.Code.ReplaceBlankWithHyphen(),
                        "|",
                        authorisationHolder.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (authorisationHolder.Order > 2)
                        authorisationHolderColumnTwo.Append(Environment.NewLine);
                    authorisationHolderColumnTwo.Append(string.Concat(
                        authorisationHolder.Code.ReplaceBlankWithHyphen(),
                        "|",
                        authorisationHolder.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
            }
            AuthorisationHoldersColumnOne = authorisationHolderColumnOne.ToString();
            AuthorisationHoldersColumnTwo = authorisationHolderColumnTwo.ToString();
        }

        /// <summary>
        /// The list must not be null, since Any is called on it directly. Entries are sorted by
        /// Order before output, unlike the two-column sections.
        /// </summary>
        private void PopulatePreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            if (previousDocuments.Any() == false)
                return;

            var previousDocumentSortedList = previousDocuments.OrderBy(x => x.Order).ToList();
            var previousDocumentsStringBuilder = new StringBuilder();
            var index = 0;
            foreach (var previousDocument in previousDocumentSortedList)
            {
                // The index counter puts a line break before every entry except the first, so the
                // text never starts or ends with a blank line.
                if(index > 0)
                    previousDocumentsStringBuilder.Append(Environment.NewLine);
                previousDocumentsStringBuilder.Append(CreatePreviousDocumentString(previousDocument));
                index = index + 1;
            }
            
            PreviousDocuments = previousDocumentsStringBuilder.ToString();
        }

        /// <summary>
        /// The list must not be null. An empty list sets OmitAdditionalInformation so the report
        /// can drop the section, and leaves both columns unset.
        /// </summary>
        private void PopulateAdditionalInformation(IList<ICdsAdditionalInformation> additionalInformationList)
        {
            if (!additionalInformationList.Any())
            {
                OmitAdditionalInformation = true;
                return;
            }

            var additionalInformationColumnOne = new StringBuilder();
            var additionalInformationColumnTwo = new StringBuilder();

            // Uses the same odd/even column split and order-above-2 line-break rule as the
            // authorisation holders. The second part of each entry is the description.
            foreach (var additionalInformation in additionalInformationList)
                if (additionalInformation.Order % 2 != 0)
                {
                    if (additionalInformation.Order > 2)
                        additionalInformationColumnOne.Append(Environment.NewLine);
                    additionalInformationColumnOne.Append(string.Concat(
                        additionalInformation.Code.ReplaceBlankWithHyphen(),
                        "|",
                        additionalInformation.Description.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (additionalInformation.Order > 2)
                        additionalInformationColumnTwo.Append(Environment.NewLine);
                    additionalInformationColumnTwo.Append(string.Concat(
                        additionalInformation.Code.ReplaceBlankWithHyphen(),
                        "|",
                        additionalInformation.Description.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }

            AdditionalInformationColumnOne = additionalInformationColumnOne.ToString();
            AdditionalInformationColumnTwo = additionalInformationColumnTwo.ToString();
        }

        /// <summary>
        /// The list must not be null; an empty list leaves both columns unset. Each entry is
        /// "role|identifier", split by Order parity as in the authorisation holders.
        /// </summary>
        private void PopulateAdditionalFiscalReferences(IList<ICdsFiscalReference> cdsDeclarationAdditionalFiscalReferences)
        {
            if (cdsDeclarationAdditionalFiscalReferences.Any() == false)
                return;

            var additionalFiscalReferenceColumnOne = new StringBuilder();
            var additionalFiscalReferenceColumnTwo = new StringBuilder();

            foreach (var cdsDeclarationAdditionalFiscalReference in cdsDeclarationAdditionalFiscalReferences)
                if (cdsDeclarationAdditionalFiscalReference.Order % 2 != 0)
                {
                    if (cdsDeclarationAdditionalFiscalReference.Order > 2)
                        additionalFiscalReferenceColumnOne.Append(Environment.NewLine);
                    additionalFiscalReferenceColumnOne.Append(string.Concat(
                        cdsDeclarationAdditionalFiscalReference.Role.ReplaceBlankWithHyphen(),
                        "|",
                        cdsDeclarationAdditionalFiscalReference.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (cdsDeclarationAdditionalFiscalReference.Order > 2)
                        additionalFiscalReferenceColumnTwo.Append(Environment.NewLine);
                    additionalFiscalReferenceColumnTwo.Append(string.Concat(
                        cdsDeclarationAdditionalFiscalReference.Role.ReplaceBlankWithHyphen(),
                        "|",
                        cdsDeclarationAdditionalFiscalReference.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
            
            AdditionalFiscalReferencesColumnOne = additionalFiscalReferenceColumnOne.ToString();
            AdditionalFiscalReferencesColumnTwo = additionalFiscalReferenceColumnTwo.ToString();
        }

        /// <summary>
        /// Same layout and rules as the fiscal references: "role|identifier" per entry, odd orders
        /// in column one and even orders in column two.
        /// </summary>
        private void PopulateAdditionalSupplyChainActors(IList<ICdsSupplyChainActor> cdsDeclarationAdditionalSupplyChainActors)
        {
            if (cdsDeclarationAdditionalSupplyChainActors.Any() == false)
                return;

            var additionalFiscalReferenceColumnOne = new StringBuilder();
            var additionalFiscalReferenceColumnTwo = new StringBuilder();

            foreach (var cdsDeclarationAdditionalSupplyChainActor in cdsDeclarationAdditionalSupplyChainActors)
                if (cdsDeclarationAdditionalSupplyChainActor.Order % 2 != 0)
                {
                    if (cdsDeclarationAdditionalSupplyChainActor.Order > 2)
                        additionalFiscalReferenceColumnOne.Append(Environment.NewLine);
                    additionalFiscalReferenceColumnOne.Append(string.Concat(
                        cdsDeclarationAdditionalSupplyChainActor.Role.ReplaceBlankWithHyphen(),
                        "|",
                        cdsDeclarationAdditionalSupplyChainActor.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (cdsDeclarationAdditionalSupplyChainActor.Order > 2)
                        additionalFiscalReferenceColumnTwo.Append(Environment.NewLine);
                    additionalFiscalReferenceColumnTwo.Append(string.Concat(
                        cdsDeclarationAdditionalSupplyChainActor.Role.ReplaceBlankWithHyphen(),
                        "|",
                        cdsDeclarationAdditionalSupplyChainActor.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
            
            AdditionalSupplyChainActorsColumnOne = additionalFiscalReferenceColumnOne.ToString();
            AdditionalSupplyChainActorsColumnTwo = additionalFiscalReferenceColumnTwo.ToString();
        }

        /// <summary>
        /// The list must not be null. Guarantees are sorted by Order and written one per line, with
        /// no break before the first.
        /// </summary>
        private void PopulateGuarantees(IList<ICdsGuarantee> cdsDeclarationGuarantees)
        {
            if (cdsDeclarationGuarantees.Any() == false)
                return;

            var guarantees = cdsDeclarationGuarantees.OrderBy(x => x.Order).ToList();
            var guaranteeStringBuilder = new StringBuilder();
            var index = 0;
            foreach (var guarantee in guarantees)
            {
                if (index > 0)
                    guaranteeStringBuilder.Append(Environment.NewLine);
                guaranteeStringBuilder.Append(CreateGuaranteeString(guarantee));
                index = index + 1;
            }

            Guarantees = guaranteeStringBuilder.ToString();
        }

        /// <summary>
        /// Builds seven pipe-separated fields: type, reference, other reference, access code,
        /// currency, amount and office. A missing amount becomes "-" and a present one is written
        /// to two decimals in invariant culture. Trailing pipes and hyphens are trimmed, so unused
        /// trailing fields disappear.
        /// </summary>
        private string CreateGuaranteeString(ICdsGuarantee guarantee)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat(
                "{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                guarantee.Type.ReplaceBlankWithHyphen(),
                guarantee.Reference.ReplaceBlankWithHyphen(),
                guarantee.OtherReference.ReplaceBlankWithHyphen(),
                guarantee.AccessCode.ReplaceBlankWithHyphen(),
                guarantee.Currency.ReplaceBlankWithHyphen(),
                guarantee.Amount.HasValue 
                ? guarantee.Amount.Value.ToString("F2", CultureInfo.InvariantCulture).ReplaceBlankWithHyphen() 
                 : "-",
                guarantee.Office);

            return stringBuilder.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// "category|type|reference|identifier", with trailing pipes and hyphens trimmed so missing
        /// trailing parts leave no empty separators.
        /// </summary>
        private string CreatePreviousDocumentString(ICdsPreviousDocument document)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat(
                "{0}|{1}|{2}|{3}",
                document.Category.ReplaceBlankWithHyphen(),
                document.Type.ReplaceBlankWithHyphen(),
                document.Reference.ReplaceBlankWithHyphen(),
                document.Identifier.ReplaceBlankWithHyphen());

            return stringBuilder.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Returns a three-line block: name, street, then "country postcode city". Null name or
        /// street become empty strings through string.Concat.
        /// </summary>
        private string MapParty(ICdsDeclarationParty partyToMapFrom)
        {
            if (partyToMapFrom == null)
                return string.Empty;

            var clientParty = new StringBuilder(string.Concat(partyToMapFrom.Name, Environment.NewLine));
            clientParty.Append(string.Concat(partyToMapFrom.Street, Environment.NewLine));
            // Trim removes leading or trailing spaces left by missing parts, e.g. a missing
            // country gives "AB1 2CD LONDON" instead of starting with a space.
            clientParty.Append(String.Format(
                "{0} {1} {2}", 
                partyToMapFrom.Country,
                partyToMapFrom.PostCode, 
                partyToMapFrom.City).Trim());

            // Replaces each pair of spaces with one, so a missing postcode turns "GB  LONDON" into
            // "GB LONDON".
            return clientParty.ToString().Replace("  ", " ");
        }

        private string MapExchangeRate(string cdsDeclarationInvoiceCurrency, IDictionary<string, decimal> exchangeRates)
        {
            decimal exchangeRate;
            exchangeRates.TryGetValue(cdsDeclarationInvoiceCurrency, out exchangeRate);

            return exchangeRate != Decimal.Zero 
                ? string.Format("@{0}", exchangeRate.ToString("F4", CultureInfo.InvariantCulture)) 
                : string.Empty;
        }

        /// <summary>
        /// Returns "1" when the declaration itself has containers. Otherwise it checks the items,
        /// so DeclarationItems must then be non-null. Items whose container list is null count as
        /// having none.
        /// </summary>
        private string PopulateContainersIndicator(ICdsDeclaration cdsDeclaration)
        {
            return cdsDeclaration.Containers != null && cdsDeclaration.Containers.Any()
                ? "1"
                : cdsDeclaration.DeclarationItems.Any(x => x.Containers != null && x.Containers.Any()) ? "1" : "0";
        }

        #endregion
    }
}
