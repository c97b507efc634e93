/*
 * Builds the data object behind the header of an import declaration report. It copies fields from
 * an ICdsDeclaration, its tax information and a currency-to-rate dictionary into flat strings that
 * the report template binds to. The static GenerateCdsImportReportHeaderDataSource sets the
 * signature, place-and-date and user name, then PopulateFromCdsDeclaration stores the rates in a
 * thread-static field and runs the simple, party and complex population steps in turn. Sections
 * with many values become newline-joined strings, with pipes between sub-fields, and some are
 * split into two columns by odd and even Order. The nested AdditionsAndDeductionsBuilder reads the
 * stored rates, and TaxDetail rows feed the tax columns.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    /// <summary>
    /// The instance is a flat bag of display strings plus a few flags. Every property is filled by
    /// the static factory below; a caller that creates one directly gets nulls everywhere.
    /// </summary>
    [Serializable]
    public class ImportDeclarationDataSource
    {
        #region Properties

        /// <summary>
        /// Currency-to-rate map shared with the nested AdditionsAndDeductionsBuilder, which has no
        /// other route to the rates. ThreadStatic gives each thread its own slot, so it holds
        /// whatever the last PopulateFromCdsDeclaration on the current thread stored, null
        /// included. Being static, it is not serialized with the instance.
        /// </summary>
        [ThreadStatic]
        private static IDictionary<string, decimal> m_ExchangeRates;

        public bool HideSeeAttachedListOfItemsBand { get; set; }
        public IList<ImportDeclarationLoiDataSource> ItemOne { get; set; }

        /// <summary>
        /// The barcode is suppressed when there is no movement reference number or the declaration
        /// is a trader dress rehearsal. PopulateSimpleProperties turns a null number into an empty
        /// string, so both cases reach IsNullOrEmpty.
        /// </summary>
        public bool HideBarcode => string.IsNullOrEmpty(MovementReferenceNumber) || IsTraderDressRehersal;
        public string Forms { get; set; }
        public string PlaceOfLoading { get; set; }
        public string ContainersIndicator { get; set; }
        public string ReportTitle { get; set; }
        public string DeclarationStatus { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public string AdditionalDeclarationType { get; set; }
        public string DeclarationUcr { get; set; }
        public string TraderReference { get; set; }
        public string FormattedExporter { get; set; }
        public string ExporterEori { get; set; }
        public string FormattedImporter { get; set; }
        public string ImporterEori { get; set; }
        public string FormattedSeller { get; set; }
        public string SellerEori { get; set; }
        public string FormattedBuyer { get; set; }
        public string BuyerEori { get; set; }
        public string FormattedDeclarant { get; set; }
        public string DeclarantEori { get; set; }
        public string FormattedRepresentative { get; set; }
        public string RepresentativeEori { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public string RepresentativeStatus { get; set; }
        public string ArrivalTransport { get; set; }
        public string BorderTransportMode { get; set; }
        public string BorderTransportNationality { get; set; }
        public string InlandTransportMode { get; set; }
        public string TotalPackages { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string InvoiceTotal { get; set; }
        public string DeliveryTerms { get; set; }
        /// <summary>
        /// Holds the declaration's own rate in invariant format. AcceptanceExchangeRate below holds
        /// the rate looked up in the supplied dictionary, prefixed with '@'.
        /// </summary>
        public string ExchangeRate { get; set; }
        public string AcceptanceExchangeRate { get; set; }
        public string NatureOfTransaction { get; set; }
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
        public string IdentificationOfWarehouse { get; set; }
        public string SupervisingOffice { get; set; }
        public string AuthorisationHoldersColumnOne { get; set; }
        public string AuthorisationHoldersColumnTwo { get; set; }
        public string ContainerNumbers { get; set; }
        public string Guarantees { get; set; }
        public string AdditionalFiscalReferencesColumnOne { get; set; }
        public string AdditionalFiscalReferencesColumnTwo { get; set; }
        public string AdditionalSupplyChainActorsColumnOne { get; set; }
        public string AdditionalSupplyChainActorsColumnTwo { get; set; }
        public string AdditionalInformationColumnOne { get; set; }
        public string AdditionalInformationColumnTwo { get; set; }
        public string PreviousDocuments { get; set; }
        public string NumberOfItems { get; set; }
        public string AdditionsAndDeductionsCode { get; set; }
        public string AdditionsAndDeductionsCurrency { get; set; }
        public string AdditionsAndDeductionsAmount { get; set; }
        public string AdditionsAndDeductionsExchangeRate { get; set; }
        public string GrossMass { get; set; }
        public string AcceptanceDate { get; set; }
        public string LocationOfGoods { get; set; }
        public string OfficeOfPresentation { get; set; }
        public string StatusDateTime { get; set; }
        public bool IsImmediatePayment { get; set; }
        public string BankId { get; set; }
        public string BankReference { get; set; }
        public string PaymentReference { get; set; }
        public string TaxType { get; set; }
        public string TaxAmount { get; set; }
        public string TotalTaxValue { get; set; }
        public string PayableTaxAmount { get; set; }
        public string TotalPayableTaxValue { get; set; }
        public string TaxSecurityAmount { get; set; }
        public string TaxSecurityAmountTotal { get; set; }
        public string PlaceAndDate { get; set; }
        public string SignatureAndName { get; set; }

        /// <summary>
        /// Stays false unless PopulateAdditionalInformation finds an empty list; it is never reset
        /// to false after that.
        /// </summary>
        public bool OmitAdditionalInformation { get; set; }

        public bool IsTraderDressRehersal { get; set; }
        public string UserNameToDisplay { get; set; }

        #endregion

        #region Generate data source

        /// <summary>
        /// Entry point. When exchangeRates or cdsDeclaration is null, the returned object carries
        /// only the three values set in the initialiser; every other property keeps its default.
        /// </summary>
        public static ImportDeclarationDataSource GenerateCdsImportReportHeaderDataSource(ICdsDeclaration cdsDeclaration, IDictionary<string, decimal> exchangeRates, string organisationName, string siteName, 
            CdsDeclarationTaxInformation taxInformation, bool isPva, string usernameToDisplay)
        {
            // The OverrideOrganisationPrinting setting chooses between the declarant's name, which
            // is null when there is no declarant, and the supplied organisation name. PlaceAndDate
            // is the site name, three spaces, then today's date in the current culture's short
            // date pattern.
            var dataSource = new ImportDeclarationDataSource
            {
                SignatureAndName = Properties.Settings.Default.OverrideOrganisationPrinting
                    ? cdsDeclaration.Declarant?.Name
                    : organisationName,
                PlaceAndDate = string.Format("{0}   {1:d}", siteName, DateTime.Now),
                UserNameToDisplay = usernameToDisplay
            };

            // Population runs after the initialiser, so none of the values it sets can overwrite
            // the signature, place-and-date or user name.
            dataSource.PopulateFromCdsDeclaration(cdsDeclaration, exchangeRates, taxInformation, isPva);

            return dataSource;
        }

        /// <summary>
        /// Control order matters. The rates are stored first because PopulateComplexProperties
        /// reaches the nested builder, which reads the static field rather than a parameter. Simple
        /// and party fields come before the complex sections, but none of these steps reads
        /// another's output.
        /// </summary>
        private void PopulateFromCdsDeclaration(ICdsDeclaration cdsDeclaration, IDictionary<string, decimal> exchangeRates, CdsDeclarationTaxInformation taxInformation, bool isPva)
        {
            // The assignment comes before the null check, so a call with null rates still replaces
            // the value left on this thread by an earlier call.
            m_ExchangeRates = exchangeRates;

            if (m_ExchangeRates == null || cdsDeclaration == null)
            {
                return;
            }

            PopulateSimpleProperties(cdsDeclaration);
            PopulateParties(cdsDeclaration);

            // taxInformation is dereferenced in the tax and bank steps without a null check, so
            // callers must always pass one.
            PopulateComplexProperties(cdsDeclaration, taxInformation, isPva);

            // Only set for a non-empty, non-GBP invoice currency; the GBP test ignores case. For
            // example, "usd" with a rate of 1.25 in the dictionary gives "@1.2500", while "GBP" or
            // "gbp" gives an empty string.
            AcceptanceExchangeRate = !string.IsNullOrEmpty(cdsDeclaration.InvoiceCurrency) &&
                                     !"GBP".Equals(cdsDeclaration.InvoiceCurrency,
                                         StringComparison.OrdinalIgnoreCase)
                ? MapExchangeRate(cdsDeclaration.InvoiceCurrency, exchangeRates)
                : string.Empty;
        }

        /// <summary>
        /// Straight copies and small formatting steps for single-valued header fields. Nullable
        /// numbers and dates become empty strings when absent, except NumberOfItems and
        /// TotalPackages, which stay null.
        /// </summary>
        private void PopulateSimpleProperties(ICdsDeclaration cdsDeclaration)
        {
            ReportTitle = "Import";
            Forms = "1";
            // The null-conditional leaves NumberOfItems null, not "0", when DeclarationItems is
            // null. An empty list gives "0".
            NumberOfItems = cdsDeclaration.DeclarationItems?.Count.ToString();
            TotalPackages = cdsDeclaration.TotalPackages?.ToString();
            // The helper returns a combined code. Its first two characters become DeclarationType
            // and any remainder becomes AdditionalDeclarationType: "IMZ" gives "IM" and "Z", and
            // "IM" gives "IM" and "".
            var mappedDeclarationType = ArrivedStatus.ArrivedStatusDeclarationTypeHelper.MapDeclarationType(cdsDeclaration.DeclarationStatus, cdsDeclaration.DeclarationType);
            DeclarationType = !string.IsNullOrEmpty(mappedDeclarationType) ? mappedDeclarationType.Substring(0, 2) : string.Empty;
            AdditionalDeclarationType = mappedDeclarationType?.Length > 2 ? mappedDeclarationType?.Substring(2) : string.Empty;
            MovementReferenceNumber = cdsDeclaration.MovementReferenceNumber ?? string.Empty;
            TraderReference = cdsDeclaration.TraderReference;
            LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber;
            DispatchCountry = cdsDeclaration.DispatchCountry;
            DestinationCountry = cdsDeclaration.DestinationCountry;
            RepresentativeStatus = cdsDeclaration.Representation.ToString();
            ArrivalTransport = MapTransportTypeOnArrival(cdsDeclaration.TransportTypeOnArrival, cdsDeclaration.TransportIdentityOnArrival);

            DeliveryTerms = MapDeliveryTerms(cdsDeclaration.DeliveryTerms, cdsDeclaration.DeliveryTermsLocation, cdsDeclaration.DeliveryTermsUnLocation);

            BorderTransportNationality = cdsDeclaration.TransportCountryAtBorder;
            // Enum-like values are rendered with ToString. A missing value gives an empty string
            // rather than null, so the template never sees null here.
            BorderTransportMode = cdsDeclaration.BorderTransportMode != null ? cdsDeclaration.BorderTransportMode.Value.ToString() : string.Empty;
            InlandTransportMode = cdsDeclaration.InlandTransportMode != null ? cdsDeclaration.InlandTransportMode.Value.ToString() : string.Empty;

            // Reported as "1" when containers exist at declaration or item level, and as "0"
            // otherwise.
            ContainersIndicator = PopulateContainersIndicator(cdsDeclaration);
            
            InvoiceTotal = MapInvoiceTotal(cdsDeclaration.InvoiceCurrency, cdsDeclaration.InvoiceTotal);
            // Invariant culture keeps the decimal point fixed whatever the server culture is. The
            // value is not rounded, so 1.23456 prints as 1.23456.
            ExchangeRate = cdsDeclaration.ExchangeRate.HasValue
                ? cdsDeclaration.ExchangeRate.Value.ToString(CultureInfo.InvariantCulture)
                : string.Empty;

            NatureOfTransaction = cdsDeclaration.NatureOfTransaction;
            GrossMass = cdsDeclaration.GrossMass.HasValue
                ? cdsDeclaration.GrossMass.Value.ToString(CultureInfo.InvariantCulture)
                : string.Empty;
            PlaceOfLoading = cdsDeclaration.ValueBuildUp.AirportOfLoading;
            LocationOfGoods = MapLocationOfGoods(cdsDeclaration.GoodsLocationCountry, cdsDeclaration.GoodsLocationDetail, cdsDeclaration.GoodsLocationQualifier, cdsDeclaration.GoodsLocationType);
            // The acceptance date is optional and blank when absent. StatusDateTime is formatted
            // without a null branch, using the same day/month/year 24-hour pattern.
            AcceptanceDate = cdsDeclaration.CdsAcceptanceDate.HasValue
                ? $"{cdsDeclaration.CdsAcceptanceDate.Value:dd/MM/yyyy HH:mm}"
                : string.Empty;
            StatusDateTime =
                $"{cdsDeclaration.StatusDateTime:dd/MM/yyyy HH:mm}";
            FirstDeferment = cdsDeclaration.FirstDeferment;
            SecondDeferment = cdsDeclaration.SecondDeferment;
            OfficeOfPresentation = cdsDeclaration.PresentationOffice;
            SupervisingOffice = cdsDeclaration.SupervisingOffice;
            IdentificationOfWarehouse = cdsDeclaration.WarehouseIdentity;
            DeclarationStatus = cdsDeclaration.DeclarationStatus.Description;
            IsTraderDressRehersal = cdsDeclaration.IsTraderDressRehearsal;
        }

        /// <summary>
        /// Joins transport type and identity as "type|identity", with "-" for whichever part is
        /// missing. For example, 4 and null give "4|-", null and "ABC" give "-|ABC", and both
        /// missing give "".
        /// </summary>
        private string MapTransportTypeOnArrival(int? typeOnArrival, string identityOnArrival)
        {
            if (!typeOnArrival.HasValue && string.IsNullOrEmpty(identityOnArrival))
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder(typeOnArrival.HasValue ? $"{typeOnArrival.Value}|" : "-|");
            stringBuilder.Append(!string.IsNullOrEmpty(identityOnArrival) ? identityOnArrival : "-");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds "terms|place". The place is the free-text location when present, otherwise the UN
        /// location, otherwise "-". For example, "CIF", null and "GBLON" give "CIF|GBLON", and a
        /// missing terms code gives a leading "-|".
        /// </summary>
        private string MapDeliveryTerms(string cdsDeclarationDeliveryTerms, string cdsDeclarationDeliveryTermsLocation, string cdsDeclarationDeliveryTermsUnLocation)
        {
            if (string.IsNullOrEmpty(cdsDeclarationDeliveryTerms) && string.IsNullOrEmpty(cdsDeclarationDeliveryTermsLocation) && string.IsNullOrEmpty(cdsDeclarationDeliveryTermsUnLocation))
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder(!string.IsNullOrEmpty(cdsDeclarationDeliveryTerms) ? $"{cdsDeclarationDeliveryTerms}|" : "-|");
            
            // The free-text location wins over the UN location; the UN location is consulted only
            // when this branch is not taken.
            if (!string.IsNullOrEmpty(cdsDeclarationDeliveryTermsLocation))
            {
                return stringBuilder.Append(cdsDeclarationDeliveryTermsLocation).ToString();
            }

            stringBuilder.Append(!string.IsNullOrEmpty(cdsDeclarationDeliveryTermsUnLocation) ? cdsDeclarationDeliveryTermsUnLocation : "-");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces "currency amount", with the amount to two decimals in invariant culture. "USD"
        /// and 1234.5 give "USD 1234.50". With no currency the leading space is removed by the
        /// final Trim, so 10 alone gives "10.00", and a currency alone gives just the code.
        /// </summary>
        private string MapInvoiceTotal(string cdsDeclarationInvoiceCurrency, decimal? cdsDeclarationInvoiceTotal)
        {
            if (string.IsNullOrEmpty(cdsDeclarationInvoiceCurrency) && !cdsDeclarationInvoiceTotal.HasValue)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder(!string.IsNullOrEmpty(cdsDeclarationInvoiceCurrency) ? cdsDeclarationInvoiceCurrency : string.Empty);

            stringBuilder.Append(cdsDeclarationInvoiceTotal.HasValue
                                    ? $" {cdsDeclarationInvoiceTotal.Value.ToString("F2", CultureInfo.InvariantCulture)}"
                                    : string.Empty);

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Concatenates country, type, qualifier and detail in that order with no separators,
        /// skipping empty parts. When all four are empty the result is an empty string, not null.
        /// </summary>
        private string MapLocationOfGoods(string cdsDeclarationGoodsLocationCountry, string cdsDeclarationGoodsLocationDetail, string cdsDeclarationGoodsLocationQualifier, string cdsDeclarationGoodsLocationType)
        {
            var stringBuilder = new StringBuilder(!string.IsNullOrEmpty(cdsDeclarationGoodsLocationCountry) ? cdsDeclarationGoodsLocationCountry : string.Empty);
            stringBuilder.Append(!string.IsNullOrEmpty(cdsDeclarationGoodsLocationType) ? cdsDeclarationGoodsLocationType : string.Empty);
            stringBuilder.Append(!string.IsNullOrEmpty(cdsDeclarationGoodsLocationQualifier) ? cdsDeclarationGoodsLocationQualifier : string.Empty);
            stringBuilder.Append(!string.IsNullOrEmpty(cdsDeclarationGoodsLocationDetail) ? cdsDeclarationGoodsLocationDetail : string.Empty);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Identification numbers and formatted addresses are taken separately so the template can
        /// show them in different cells. A missing party gives a null identification number but an
        /// empty formatted block.
        /// </summary>
        private void PopulateParties(ICdsDeclaration cdsDeclaration)
        {
            ExporterEori = cdsDeclaration.Exporter?.IdentificationNumber;
            ImporterEori = cdsDeclaration.Importer?.IdentificationNumber;
            DeclarantEori = cdsDeclaration.Declarant?.IdentificationNumber;
            SellerEori = cdsDeclaration.Seller?.IdentificationNumber;
            BuyerEori = cdsDeclaration.Buyer?.IdentificationNumber;
            RepresentativeEori = cdsDeclaration.Representative?.IdentificationNumber;

            FormattedExporter = MapParty(cdsDeclaration.Exporter);
            FormattedImporter = MapParty(cdsDeclaration.Importer);
            FormattedDeclarant = MapParty(cdsDeclaration.Declarant);
            FormattedSeller = MapParty(cdsDeclaration.Seller);
            FormattedBuyer = MapParty(cdsDeclaration.Buyer);
            FormattedRepresentative = MapParty(cdsDeclaration.Representative);
        }
        
        /// <summary>
        /// Each section reads one part of the declaration or the tax information and writes its own
        /// properties. Only the additions-and-deductions step depends on the rates stored earlier.
        /// The collections other than Containers are used without a null check, so they must be
        /// non-null, although they may be empty.
        /// </summary>
        private void PopulateComplexProperties(ICdsDeclaration cdsDeclaration, CdsDeclarationTaxInformation taxInformation, bool isPva)
        {
            PopulateContainers(cdsDeclaration.Containers);
            PopulateAuthorisationHolders(cdsDeclaration.AuthorisationHolders);
            PopulatePreviousDocuments(cdsDeclaration.PreviousDocuments);
            PopulateAdditionalFiscalReferences(cdsDeclaration.AdditionalFiscalReferences);
            PopulateAdditionalSupplyChainActors(cdsDeclaration.AdditionalSupplyChainActors);
            PopulateGuarantees(cdsDeclaration.Guarantees);
            PopulateAdditionsAndDeductions(cdsDeclaration.ValueBuildUp);
            PopulateTaxLines(taxInformation, isPva);
            PopulateBankDetails(taxInformation);
            PopulateAdditionalInformation(cdsDeclaration.AdditionalInformation);
        }

        /// <summary>
        /// The payment reference is always copied. BankReference and BankId stay null when there
        /// are no bank details.
        /// </summary>
        private void PopulateBankDetails(CdsDeclarationTaxInformation taxInformation)
        {
            PaymentReference = taxInformation.PaymentReference;
            if (taxInformation.BankDetails != null)
            {
                BankReference = taxInformation.BankDetails.AccountNumber;
                BankId = taxInformation.BankDetails.Identifier;
            }
        }

        /// <summary>
        /// A null list leaves ContainerNumbers null, while an empty list sets it to "". Otherwise
        /// the container numbers are joined one per line in list order.
        /// </summary>
        private void PopulateContainers(IList<ICdsContainer> cdsDeclarationContainers)
        {
            if (cdsDeclarationContainers == null)
            {
                return;
            }

            ContainerNumbers = cdsDeclarationContainers.Any()
                ? string.Join(Environment.NewLine, cdsDeclarationContainers.Select(x => x.Number).ToList())
                : string.Empty;
        }

        /// <summary>
        /// Splits holders into two columns by Order: odd values go to column one and even values to
        /// column two. Entries are written in list order, not sorted. For Orders 1, 2, 3 and 4
        /// holding A, B, C and D, column one is "A", newline, "C" and column two is "B", newline,
        /// "D".
        /// </summary>
        private void PopulateAuthorisationHolders(IList<ICdsAuthorisationHolder> cdsDeclarationAuthorisationHolders)
        {
            if (!cdsDeclarationAuthorisationHolders.Any())
            {
                return;
            }

            var columnOne = new StringBuilder();
            var columnTwo = new StringBuilder();

            foreach (var authorisationHolder in cdsDeclarationAuthorisationHolders)
            {
                if (authorisationHolder.Order%2 != 0)
                {
                    // Orders 1 and 2 start their columns, so only later entries get a newline
                    // before them. This keeps both columns free of a leading blank line.
                    if (authorisationHolder.Order > 2)
                    {
                        columnOne.Append(Environment.NewLine);
                    }

                    // Code and identifier are joined with a pipe. The TrimEnd removes trailing
                    // pipes and hyphens, so an entry whose identifier comes back as "-" prints as
                    // just its code.
                    columnOne.Append(string.Format("{0}|{1}",
                        authorisationHolder.Code.ReplaceBlankWithHyphen(),
                        authorisationHolder.Identifier.ReplaceBlankWithHyphen())
                        .TrimEnd('|', '-'));
                }
                else
                {
                    if (authorisationHolder.Order > 2)
                    {
                        columnTwo.Append(Environment.NewLine);
                    }

                    columnTwo.Append(string.Format("{0}|{1}",
                        authorisationHolder.Code.ReplaceBlankWithHyphen(),
                        authorisationHolder.Identifier.ReplaceBlankWithHyphen())
                        .TrimEnd('|', '-'));
                }
            }

            AuthorisationHoldersColumnOne = columnOne.ToString();
            AuthorisationHoldersColumnTwo = columnTwo.ToString();
        }

        /// <summary>
        /// Documents are sorted by Order, formatted one per line, and separated by newlines only
        /// between entries, so the result has no trailing newline.
        /// </summary>
        private void PopulatePreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            if (!previousDocuments.Any())
            {
                return;
            }

            var orderedList = previousDocuments.OrderBy(x => x.Order).ToList();
            var stringBuilder = new StringBuilder();
            var counter = 0;
            
            foreach (var previousDocument in orderedList)
            {
                if (counter > 0)
                {
                    stringBuilder.Append(Environment.NewLine);
                }

                stringBuilder.Append(CreatePreviousDocumentString(previousDocument));
                counter++;
            }

            PreviousDocuments = stringBuilder.ToString();
        }
        
        /// <summary>
        /// Uses the same odd/even column split as the authorisation holders, pairing code with
        /// description. An empty list raises the omit flag instead of setting the columns.
        /// </summary>
        private void PopulateAdditionalInformation(IList<ICdsAdditionalInformation> additionalInformationList)
        {
            if (!additionalInformationList.Any())
            {
                OmitAdditionalInformation = true;
                return;
            }

            var columnOne = new StringBuilder();
            var columnTwo = new StringBuilder();

            foreach (var additionalInformation in additionalInformationList)
            {
                if (additionalInformation.Order%2 != 0)
                {
                    if (additionalInformation.Order > 2)
                    {
                        columnOne.Append(Environment.NewLine);
                    }

                    columnOne.Append(string.Format("{0}|{1}",
                        additionalInformation.Code.ReplaceBlankWithHyphen(),
                        additionalInformation.Description.ReplaceBlankWithHyphen())
                        .TrimEnd('|', '-'));
                }
                else
                {
                    if (additionalInformation.Order > 2)
                    {
                        columnTwo.Append(Environment.NewLine);
                    }

                    columnTwo.Append(string.Format("{0}|{1}",
                        additionalInformation.Code.ReplaceBlankWithHyphen(),
                        additionalInformation.Description.ReplaceBlankWithHyphen())
                        .TrimEnd('|', '-'));
                }
            }

            AdditionalInformationColumnOne = columnOne.ToString();
            AdditionalInformationColumnTwo = columnTwo.ToString();
        }
        
        /// <summary>
        /// Same two-column split by odd and even Order as the authorisation holders, pairing the
        /// role with the identifier.
        /// </summary>
        private void PopulateAdditionalFiscalReferences(IList<ICdsFiscalReference> cdsDeclarationAdditionalFiscalReferences)
        {
            if (!cdsDeclarationAdditionalFiscalReferences.Any())
            {
                return;
            }

            var columnOne = new StringBuilder();
            var columnTwo = new StringBuilder();

            foreach (var fiscalReference in cdsDeclarationAdditionalFiscalReferences)
            {
                if (fiscalReference.Order % 2 != 0)
                {
                    if (fiscalReference.Order > 2)
                    {
                        columnOne.Append(Environment.NewLine);
                    }

                    columnOne.Append(string.Format("{0}|{1}",
                        fiscalReference.Role.ReplaceBlankWithHyphen(),
                        fiscalReference.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (fiscalReference.Order > 2)
                    {
                        columnTwo.Append(Environment.NewLine);
                    }

                    columnTwo.Append(string.Format("{0}|{1}",
                        fiscalReference.Role.ReplaceBlankWithHyphen(),
                        fiscalReference.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
            }

            AdditionalFiscalReferencesColumnOne = columnOne.ToString();
            AdditionalFiscalReferencesColumnTwo = columnTwo.ToString();
        }
        
        /// <summary>
        /// Same two-column split as the fiscal references, applied to supply chain actors as role
        /// and identifier.
        /// </summary>
        private void PopulateAdditionalSupplyChainActors(IList<ICdsSupplyChainActor> cdsDeclarationAdditionalSupplyChainActors)
        {
            if (!cdsDeclarationAdditionalSupplyChainActors.Any())
            {
                return;
            }

            var columnOne = new StringBuilder();
            var columnTwo = new StringBuilder();

            foreach (var actor in cdsDeclarationAdditionalSupplyChainActors)
            {
                if (actor.Order % 2 != 0)
                {
                    if (actor.Order > 2)
                    {
                        columnOne.Append(Environment.NewLine);
                    }

                    columnOne.Append(string.Format("{0}|{1}",
                        actor.Role.ReplaceBlankWithHyphen(),
                        actor.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
                else
                {
                    if (actor.Order > 2)
                    {
                        columnTwo.Append(Environment.NewLine);
                    }

                    columnTwo.Append(string.Format("{0}|{1}",
                        actor.Role.ReplaceBlankWithHyphen(),
                        actor.Identifier.ReplaceBlankWithHyphen()).TrimEnd('|', '-'));
                }
            }

            AdditionalSupplyChainActorsColumnOne = columnOne.ToString();
            AdditionalSupplyChainActorsColumnTwo = columnTwo.ToString();
        }

        /// <summary>
        /// Guarantees are sorted by Order and written one per line, with newlines only between
        /// entries.
        /// </summary>
        private void PopulateGuarantees(IList<ICdsGuarantee> cdsDeclarationGuarantees)
        {
            if (!cdsDeclarationGuarantees.Any())
            {
                return;
            }

            var orderedList = cdsDeclarationGuarantees.OrderBy(x => x.Order).ToList();
            var stringBuilder = new StringBuilder();
            var counter = 0;

            foreach (var guarantee in orderedList)
            {
                if (counter > 0)
                {
                    stringBuilder.Append(Environment.NewLine);
                }

                stringBuilder.Append(CreateGuaranteeString(guarantee));
                counter++;
            }

            Guarantees = stringBuilder.ToString();
        }

        /// <summary>
        /// Seven pipe-separated fields in this order: type, reference, other reference, access
        /// code, currency, amount and office. A missing amount is written as "-", and the amount
        /// otherwise uses two decimals in invariant culture. Office is inserted as it stands, so a
        /// null office becomes an empty final field.
        /// </summary>
        private string CreateGuaranteeString(ICdsGuarantee guarantee)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                   guarantee.Type.ReplaceBlankWithHyphen(),
                   guarantee.Reference.ReplaceBlankWithHyphen(),
                   guarantee.OtherReference.ReplaceBlankWithHyphen(),
                   guarantee.AccessCode.ReplaceBlankWithHyphen(),
                   guarantee.Currency.ReplaceBlankWithHyphen(),
                   guarantee.Amount.HasValue
                        ? guarantee.Amount.Value.ToString("F2", CultureInfo.InvariantCulture).ReplaceBlankWithHyphen()
                        : "-",
                   guarantee.Office);

            // Trailing hyphens and pipes are removed together. For example, "A|R|-|-|-|-|" becomes
            // "A|R", while a hyphen in the middle of the string stays.
            return stringBuilder.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Fills four line-aligned columns: code, currency, amount and exchange rate. Fixed value
        /// build-up charges come first, then the other additions and deductions sorted by Order.
        /// </summary>
        private void PopulateAdditionsAndDeductions(ICdsValueBuildUp cdsDeclarationValueBuildUp)
        {
            // These blanks are only a starting point. Execution continues, and the builder output
            // written at the end replaces them, which includes any fixed charges found in the
            // value build-up.
            if (!cdsDeclarationValueBuildUp.OtherAdditionsAndDeductions.Any())
            {
                AdditionsAndDeductionsExchangeRate = string.Empty;
                AdditionsAndDeductionsCurrency = string.Empty;
                AdditionsAndDeductionsAmount = string.Empty;
                AdditionsAndDeductionsCode = string.Empty;
            }

            var orderedAdditionalAndDeductionsList = cdsDeclarationValueBuildUp.OtherAdditionsAndDeductions.OrderBy(x => x.Order).ToList();
            var additionsAndDeductionsBuilder = new AdditionsAndDeductionsBuilder();
            // The fixed charges are written first. When there are also other entries, the builder
            // adds the newline that separates the two groups, so the loop below only separates
            // entries from each other.
            additionsAndDeductionsBuilder.SetValueBuildUpStrings(cdsDeclarationValueBuildUp);

            var counter = 0;
            
            // Each entry after the first gets a newline in all four columns before it, so line n
            // of every column describes the same entry.
            foreach (var additionalAndDeduction in orderedAdditionalAndDeductionsList)
            {
                if (counter > 0)
                {
                    additionsAndDeductionsBuilder.AppendNewLineToAdditionsAndDeductionsStrings();
                }

                additionsAndDeductionsBuilder.SetAdditionsAndDeductionsStrings(additionalAndDeduction);
                
                counter++;
            }

            // All four builders are always converted, so with no fixed charges and no other
            // entries each property ends up as "".
            AdditionsAndDeductionsExchangeRate = additionsAndDeductionsBuilder.AdditionsAndDeductionsExchangeRate.ToString();
            AdditionsAndDeductionsCurrency = additionsAndDeductionsBuilder.AdditionsAndDeductionsCurrency.ToString();
            AdditionsAndDeductionsAmount = additionsAndDeductionsBuilder.AdditionsAndDeductionsAmount.ToString();
            AdditionsAndDeductionsCode = additionsAndDeductionsBuilder.AdditionsAndDeductionsCode.ToString();
        }
        
        /// <summary>
        /// Joins category, type, reference and identifier with pipes and strips trailing pipes and
        /// hyphens. For example, a document whose last two fields come back as "-" prints as
        /// "category|type".
        /// </summary>
        private string CreatePreviousDocumentString(ICdsPreviousDocument document)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("{0}|{1}|{2}|{3}", 
                document.Category.ReplaceBlankWithHyphen(),
                document.Type.ReplaceBlankWithHyphen(),
                document.Reference.ReplaceBlankWithHyphen(),
                document.Identifier.ReplaceBlankWithHyphen());

            return stringBuilder.ToString().TrimEnd('|', '-');
        }

        /// <summary>
        /// Produces three lines: name, street, then "country postcode city". A missing party gives
        /// "".
        /// </summary>
        private string MapParty(ICdsDeclarationParty partyToMapFrom)
        {
            if (partyToMapFrom == null)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder($"{partyToMapFrom.Name}{Environment.NewLine}");
            stringBuilder.Append($"{partyToMapFrom.Street}{Environment.NewLine}");
            // Trim removes spaces left at either end by a missing country or city. The Replace
            // below collapses the double space left between them by a missing postcode, so "GB",
            // null and "Leeds" give "GB Leeds".
            stringBuilder.Append($"{partyToMapFrom.Country} {partyToMapFrom.PostCode} {partyToMapFrom.City}".Trim());

            return stringBuilder.ToString().Replace("  ", " ");
        }
        
        private string MapExchangeRate(string cdsDeclarationInvoiceCurrency, IDictionary<string, decimal> exchangeRates)
        {
            decimal exchangeRate;
            // TryGetValue sets the out value to 0 when the key is absent. The check below
            // therefore treats a missing currency and a stored zero rate the same way.
            exchangeRates.TryGetValue(cdsDeclarationInvoiceCurrency, out exchangeRate);

            if (exchangeRate == 0)
            {
                return string.Empty;
            }

            // Report template inserts an & at the beginning, the & is being thrown away
            // so inserting an @ to fake it
            return $"@{exchangeRate.ToString("F4", CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Declaration-level containers are checked first. Only when there are none are the items
        /// searched, and any item with at least one container gives "1".
        /// </summary>
        private string PopulateContainersIndicator(ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.Containers == null || cdsDeclaration.Containers.Any() == false)
            {
                if (!cdsDeclaration.DeclarationItems.Any(x => x.Containers != null && x.Containers.Any()))
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }
            else
            {
                return "1";
            }
        }
        
        /// <summary>
        /// Builds parallel newline-separated tax columns: type, amount, payable amount and security
        /// amount. Line n of each column belongs to the same TaxDetail row. With no item tax
        /// details the columns become "", but TotalTaxValue and TotalPayableTaxValue are left
        /// unset.
        /// </summary>
        private void PopulateTaxLines(CdsDeclarationTaxInformation taxInformation, bool isPva)
        {
            if (!taxInformation.ItemTaxDetails.Any())
            {
                TaxType = string.Empty;
                TaxAmount = string.Empty;
                PayableTaxAmount = string.Empty;
                TaxSecurityAmount = string.Empty;
                TaxSecurityAmountTotal = string.Empty;
                return;
            }

            var taxDetails = new List<TaxDetail>();

            // PVA declarations collapse every B00 line into one combined row, while other
            // declarations group B00 by code like any other tax type.
            if (isPva)
            {
                SetTaxDetailsWhenDeclarationIsPva(taxInformation, taxDetails);
            }
            else
            {
                SetTaxDetailsWhenDeclarationIsNotPva(taxInformation, taxDetails);
            }

            // Security rows still get a line in the amount and payable columns, as an empty
            // string, so the columns stay aligned with TaxType. These per-line amounts use "F2" in
            // the current culture.
            TaxType = taxDetails.Any() ? string.Join(Environment.NewLine, taxDetails.Select(x => x.CodeAndDescription).ToList()) : string.Empty;
            TaxAmount = taxDetails.Any() ? string.Join(Environment.NewLine, taxDetails.Select(x => x.IsSecurityType ? string.Empty : x.Amount.ToString("F2")).ToList()) : string.Empty; 
            // The total excludes security rows and uses invariant culture without rounding.
            // Decimal addition keeps the larger scale, so 100.00 plus 20.5 prints as "120.50".
            TotalTaxValue = taxDetails.Where(y => !y.IsSecurityType).Sum(x => x.Amount).ToString(CultureInfo.InvariantCulture);
            PayableTaxAmount = taxDetails.Any() ? string.Join(Environment.NewLine, taxDetails.Select(x => x.IsSecurityType ? string.Empty : x.PayableAmount.ToString("F2")).ToList()) : string.Empty;

            // Every row contributes a line ending in a newline, whether it is a security amount or
            // a blank. With rows A (100, not security), B (20, not security) and C (50, security),
            // the result is two empty lines, then "50.00", then a newline.
            var taxSecurityAmountStringBuilder = new StringBuilder();
            foreach (var taxDetail in taxDetails)
            {
                taxSecurityAmountStringBuilder.Append(taxDetail.IsSecurityType
                    ? taxDetail.Amount.ToString("F2") + Environment.NewLine
                    : Environment.NewLine);
            }

            TaxSecurityAmount = taxSecurityAmountStringBuilder.ToString();
            var securityTotal = taxDetails.Where(y => y.IsSecurityType).Sum(x => x.Amount);
            // A zero total shows as blank rather than "0.00". The payable total below excludes
            // security rows and is always formatted, so it reads "0.00" when every row is a
            // security row.
            TaxSecurityAmountTotal = securityTotal > 0 ? securityTotal.ToString("F2") : string.Empty;
            TotalPayableTaxValue = taxDetails.Where(y => !y.IsSecurityType).Sum(x => x.PayableAmount).ToString("F2");
        }

        /// <summary>
        /// Flattens the tax lines of every item into one list before grouping, so amounts for the
        /// same tax type are summed across items.
        /// </summary>
        private static void SetTaxDetailsWhenDeclarationIsNotPva(CdsDeclarationTaxInformation taxInformation, List<TaxDetail> taxDetails)
        {
            var vatAndDutyDetails =
                taxInformation.ItemTaxDetails.SelectMany(x => x.TaxDetails).ToList();
            AddNonPvaTaxDetailsToTaxDetailsList(taxInformation, taxDetails, vatAndDutyDetails);
        }

        /// <summary>
        /// Non-B00 rows are added first, then one combined B00 row is appended. The PVA VAT row
        /// therefore always appears last, wherever B00 lines occurred in the items.
        /// </summary>
        private static void SetTaxDetailsWhenDeclarationIsPva(CdsDeclarationTaxInformation taxInformation, List<TaxDetail> taxDetails)
        {
            var vatAndDutyDetails =
                taxInformation.ItemTaxDetails.SelectMany(x => x.TaxDetails).ToList();
            AddNonB00TaxTypesToTaxDetailList(taxInformation, taxDetails, vatAndDutyDetails);

            var b00VatAndDuty = vatAndDutyDetails.Where(x => "B00".Equals(x.TypeCode)).ToList();
            AddB00TaxTypesToTaxDetailList(b00VatAndDuty, taxDetails);
        }

        /// <summary>
        /// Groups by type code. The anonymous-type key compares by value, and groups come out in
        /// the order each code first appears. Each group's assessed and payable amounts are summed,
        /// and when the code has a lookup entry, its description and security flag are attached.
        /// </summary>
        private static void AddNonPvaTaxDetailsToTaxDetailsList(CdsDeclarationTaxInformation taxInformation, List<TaxDetail> taxDetails, List<ICdsMessageDutyVat> details)
        {
            taxDetails.AddRange(details.GroupBy(y => new { y.TypeCode })
                .Select(g =>
                {
                    // When TryGetValue finds no entry, taxType is null, so the label is just
                    // "[code]" and IsSecurityType falls back to false.
                    ICdsTaxTypeLookup taxType;

                    return new TaxDetail
                    {
                        CodeAndDescription = taxInformation.TaxTypes.TryGetValue(g.Key.TypeCode, out taxType)
                            ? $"[{g.Key.TypeCode}] {taxType.Description}"
                            : $"[{g.Key.TypeCode}]",
                        Amount = g.Sum(x => x.PaymentTaxAssessedAmount),
                        PayableAmount = g.Sum(x => x.PaymentAmount),
                        IsSecurityType = taxType?.IsSecurity ?? false
                    };
                }).ToList());
        }

        /// <summary>
        /// Adds nothing when there are no B00 lines. The combined row keeps IsSecurityType false,
        /// so it always counts toward the payable totals.
        /// </summary>
        private static void AddB00TaxTypesToTaxDetailList(IList<ICdsMessageDutyVat> vatTaxlines, List<TaxDetail> taxDetails)
        {
            if (!vatTaxlines.Any())
            {
                return;
            }

            // Add B00 as a single CdsTaxType with a combined tax amount value and payable tax amount value
            taxDetails.Add(new TaxDetail
            {
                CodeAndDescription = $"[B00] VAT (PVA)",
                Amount = vatTaxlines.Sum(x => x.PaymentTaxAssessedAmount),
                PayableAmount = vatTaxlines.Sum(x => x.PaymentAmount)
            });
        }

        /// <summary>
        /// Same grouping as the non-PVA path, except that B00 lines are filtered out before
        /// grouping so the caller can add them as a single row.
        /// </summary>
        private static void AddNonB00TaxTypesToTaxDetailList(CdsDeclarationTaxInformation taxInformation, List<TaxDetail> taxDetails, List<ICdsMessageDutyVat> details)
        {
            taxDetails.AddRange(details.Where(x => !"B00".Equals(x.TypeCode)).GroupBy(y => new { y.TypeCode })
                .Select(g =>
                {
                    ICdsTaxTypeLookup taxType;

                    return new TaxDetail
                    {
                        CodeAndDescription = taxInformation.TaxTypes.TryGetValue(g.Key.TypeCode, out taxType)
                            ? $"[{g.Key.TypeCode}] {taxType.Description}"
                            : $"[{g.Key.TypeCode}]",
                        Amount = g.Sum(x => x.PaymentTaxAssessedAmount),
                        PayableAmount = g.Sum(x => x.PaymentAmount),
                        IsSecurityType = taxType?.IsSecurity ?? false
                    };
                }).ToList());
        }

        /// <summary>
        /// One row of the tax table: a label, the summed assessed and payable amounts, and whether
        /// the type is a security. Security rows are shown in the security column instead of the
        /// amount columns.
        /// </summary>
        private class TaxDetail
        {
            public string CodeAndDescription;
            public string Preference;

            public decimal Amount;
            public decimal PayableAmount;

            public bool IsSecurityType;
        }

        /// <summary>
        /// Keeps four StringBuilders in step, one per column. Every entry writes to all four, even
        /// if only empty text, and every separator writes a newline to all four, so lines match
        /// across columns.
        /// </summary>
        private class AdditionsAndDeductionsBuilder
        {
            /// <summary>
            /// Counts fixed value build-up charges written so far. It decides when a separator
            /// newline is needed between them and after them.
            /// </summary>
            private int m_CounterForPopulateBuildersFromValueBuiUp;
            public StringBuilder AdditionsAndDeductionsExchangeRate { get; }
            public StringBuilder AdditionsAndDeductionsCurrency { get; }
            public StringBuilder AdditionsAndDeductionsAmount { get; }
            public StringBuilder AdditionsAndDeductionsCode { get; }

            public AdditionsAndDeductionsBuilder()
            {
                AdditionsAndDeductionsExchangeRate = new StringBuilder();
                AdditionsAndDeductionsCurrency = new StringBuilder();
                AdditionsAndDeductionsAmount = new StringBuilder();
                AdditionsAndDeductionsCode = new StringBuilder();
            }

          
            public void AppendNewLineToAdditionsAndDeductionsStrings()
            {
                AdditionsAndDeductionsExchangeRate.Append(Environment.NewLine);
                AdditionsAndDeductionsCurrency.Append(Environment.NewLine);
                AdditionsAndDeductionsAmount.Append(Environment.NewLine);
                AdditionsAndDeductionsCode.Append(Environment.NewLine);
            }

            /// <summary>
            /// Appends one other-addition-or-deduction entry. A missing amount or unmatched
            /// currency adds nothing to that column, but the line alignment still holds.
            /// </summary>
            public void SetAdditionsAndDeductionsStrings(ICdsAdditionsDeductions additionsDeductions)
            {
                AdditionsAndDeductionsCode.Append(additionsDeductions.Code);
                AdditionsAndDeductionsCurrency.Append(additionsDeductions.Currency);

                var additionAndDeductionAmount = additionsDeductions.Amount?.ToString("F2", CultureInfo.InvariantCulture) ?? string.Empty;
                AdditionsAndDeductionsAmount.Append(additionAndDeductionAmount);

                var exchangeRate = string.Empty;

                decimal rateValue;

                // The GBP test here is an ordinal, case-sensitive comparison, so "gbp" would still
                // be looked up. A non-GBP currency that is not in the dictionary leaves the rate
                // line blank.
                if (!string.IsNullOrEmpty(additionsDeductions.Currency) &&
                    !additionsDeductions.Currency.Equals("GBP") &&
                    m_ExchangeRates.TryGetValue(additionsDeductions.Currency, out rateValue))
                {
                    // Report template inserts an & at the beginning, the & is being thrown away
                    // so inserting an @ to fake it
                    exchangeRate = $"@{rateValue.ToString("F4", CultureInfo.InvariantCulture)}";
                }

                AdditionsAndDeductionsExchangeRate.Append(exchangeRate);
            }

            /// <summary>
            /// Writes the fixed charges in this order: air transport, handling, discount amount,
            /// discount percentage, insurance, other charges and VAT adjustment. Each charge is
            /// written only when its code is non-empty. With air transport and insurance codes set
            /// and two other entries, the code column reads c1, c2, x and y on separate lines.
            /// </summary>
            public void SetValueBuildUpStrings(ICdsValueBuildUp valueBuildUp)
            {
                if (!string.IsNullOrEmpty(valueBuildUp.AirTransportCostsCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.AirTransportCostsCode, valueBuildUp.AirTransportCosts, valueBuildUp.AirTransportCostsCurrency);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.HandlingChargesCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.HandlingChargesCode, valueBuildUp.HandlingCharges, valueBuildUp.HandlingChargesCurrency);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.AllowableDiscountAmountCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.AllowableDiscountAmountCode, valueBuildUp.AllowableDiscountAmount, valueBuildUp.AllowableDiscountCurrency);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.AllowableDiscountPercentageCode))
                {
                    // The percentage entry passes an empty currency, so its currency and rate
                    // lines stay blank.
                    PopulateBuildersFromValueBuildUp(valueBuildUp.AllowableDiscountPercentageCode, valueBuildUp.AllowableDiscountPercentage, string.Empty);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.InsuranceCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.InsuranceCode, valueBuildUp.Insurance, valueBuildUp.InsuranceCurrency);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.OtherChargesCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.OtherChargesCode, valueBuildUp.OtherCharges, valueBuildUp.OtherChargesCurrency);
                }

                if (!string.IsNullOrEmpty(valueBuildUp.VatAdjustmentCode))
                {
                    PopulateBuildersFromValueBuildUp(valueBuildUp.VatAdjustmentCode, valueBuildUp.VatAdjustment, valueBuildUp.VatAdjustmentCurrency);
                }

                // Adds one newline separating the fixed charges from the other entries, only when
                // both groups are present. This avoids both a leading blank line and a trailing
                // one.
                if (m_CounterForPopulateBuildersFromValueBuiUp > 0 && valueBuildUp.OtherAdditionsAndDeductions.Any())
                {
                    AppendNewLineToAdditionsAndDeductionsStrings();
                }
            }

            /// <summary>
            /// Writes one fixed charge, preceded by a newline in all columns when it is not the
            /// first. The amount is written with two decimals and only when present. The rate is
            /// written with an '@' prefix to four decimals, only for a non-GBP currency that the
            /// stored rates contain.
            /// </summary>
            private void PopulateBuildersFromValueBuildUp(string code, decimal? amount, string currency)
            {
                m_CounterForPopulateBuildersFromValueBuiUp++;

                if (m_CounterForPopulateBuildersFromValueBuiUp > 1)
                {
                    AppendNewLineToAdditionsAndDeductionsStrings();
                }

                AdditionsAndDeductionsCode.Append(code);

                if (amount != null)
                {
                    AdditionsAndDeductionsAmount.Append(amount.Value.ToString("F2", CultureInfo.InvariantCulture));
                }

                AdditionsAndDeductionsCurrency.Append(currency);

                decimal rateValue;

                if (!string.IsNullOrEmpty(currency) &&
                    !currency.Equals("GBP") &&
                    m_ExchangeRates.TryGetValue(currency, out rateValue))
                {
                    AdditionsAndDeductionsExchangeRate.Append($"@{rateValue.ToString("F4", CultureInfo.InvariantCulture)}");
                }
            }
        }
        #endregion
    }
}
