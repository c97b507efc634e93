/*
 * Sets up the columns and fixed behaviour of a read-only grid by filling the inherited
 * GridViewAdapter through two overrides of SequoiaEntityGridBuilderBase. ConfigureColumns
 * registers each column with the same fluent chain: a caption from the Resources class, a string
 * key, an integer, an ascending default position, default visibility, an optional display format
 * or mask, and finally CreateColumn. ConfigureGridSettings only sets adapter flags. Neither method
 * calls the other, and nothing here calls either one, so the base class decides when they run and
 * in what order. The only thing they share is GridViewAdapter.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Adds no fields, constructors or members beyond the two overrides, so every instance sets up
    /// an identical layout. The whole layout lives as data in those overrides, and changing a
    /// column means editing exactly one chain in ConfigureColumns.
    /// </summary>
    public class CdsDeclarationReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Registers every column in one straight run with no branches or loops, so the column set
        /// never depends on data or user; only the caption text can vary, through resources.
        /// DefaultPosition values rise strictly from 100 to 12800 down the method and none repeats,
        /// so reading order matches default position order. Most steps are 100. Where neighbours
        /// sit 50, 30, 20 or 10 apart, a new column can still take an unused value between two
        /// existing ones, such as 1825 between 1800 and 1850, without renumbering the rest.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each chain takes its caption from the generated Resources class, so visible text is
            // edited in resources rather than here. Its key is a string literal, not a nameof
            // expression, so the compiler links it to no member, and renaming a member elsewhere
            // is not caught by this code. Every chain calls DefaultVisible(true) and ends with
            // CreateColumn.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderJobReferenceColumnCaption, "JobReference", 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTypeColumnCaption, "JobType", 50)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderModeColumnCaption, "JobMode", 50)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
            // JobCreatedOn gets no DateTime mask, unlike DeclarationAcceptanceDate, TaxPointDate,
            // ModifiedDate and CreationDate further down. Its text therefore comes from whatever
            // default the adapter applies, not from the 'g' pattern.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCreatedColumnCaption, "JobCreatedOn", 80)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderOriginColumnCaption, "JobOrigin", 60)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDestinationColumnCaption, "JobDestination", 60)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderPackagesColumnCaption, "JobPackages", 40)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();
            // Read as a .NET custom numeric format, '0.00' always prints at least one integer
            // digit and exactly two decimals, rounding the rest. For example, 1234.5 shows as
            // 1234.50, 0.456 as 0.46 and 0 as 0.00. The same string is used for the money amounts
            // and totals below, while the item masses at 9000 and 9030 use '#.######' instead.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderGrossWeightColumnCaption, "JobGrossWeight", 70)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            // The job party columns come as name then short code at adjacent positions (900/1000,
            // 1100/1200, 1300/1400), so each pair sits side by side by default. Moving one member
            // of a pair means moving both positions to keep them together.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCustomerNameColumnCaption, "JobCustomer", 150)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCustomerShortCodeColumnCaption, "JobCustomerShortCode", 120)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderShipperNameColumnCaption, "JobShipper", 150)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderShipperShortCodeColumnCaption, "JobShipperShortCode", 120)
                .DefaultPosition(1200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderConsigneeNameColumnCaption, "JobConsignee", 150)
                .DefaultPosition(1300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderConsigneeShortCodeColumnCaption, "JobConsigneeShortCode", 120)
                .DefaultPosition(1400)
                .DefaultVisible(true)
                .CreateColumn();
            // Master and House, and SplitReferenceNumber after them, use keys without the Job
            // prefix carried by the columns before them. Each key is passed as it stands, and
            // nothing here maps one name onto another.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderMasterColumnCaption, "Master", 80)
                .DefaultPosition(1500)
                .DefaultVisible(true)
                .CreateColumn();
           GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderHouseColumnCaption, "House", 120)
                .DefaultPosition(1600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSplitColumnCaption, "SplitReferenceNumber", 40)
                .DefaultPosition(1700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderEntryTypeColumnCaption, "EntryType", 70)
                  .DefaultPosition(1800)
                  .DefaultVisible(true)
                  .CreateColumn();
            // LocalReferenceNumber sits at 1850, half-way between EntryType (1800) and
            // MovementReferenceNumber (1900); this is the first half-step in the method. Splitting
            // the arguments over several lines changes nothing about the call, which is the same
            // AddColumn, DefaultPosition, DefaultVisible, CreateColumn chain as the rest.
            GridViewAdapter
                .AddColumn(Resources.CdsDeclarationReportGridBuilderLocalReferenceNumberColumnCaption,
                           "LocalReferenceNumber",
                           160)
                .DefaultPosition(1850)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderMovementReferenceNumberColumnCaption, "MovementReferenceNumber", 140)
                .DefaultPosition(1900)
                .DefaultVisible(true)
                .CreateColumn();
            // Mask with the DateTime type and 'g' is used on exactly four columns: this one,
            // TaxPointDate, ModifiedDate and CreationDate. Read as a .NET standard date and time
            // format, 'g' is the current culture's short date followed by its short time, without
            // seconds. Two values that differ only in seconds therefore look identical in the
            // grid.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAcceptanceDateColumnCaption, "DeclarationAcceptanceDate", 110)
                .DefaultPosition(2000)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTaxPointDateColumnCaption, "TaxPointDate", 110)
               .DefaultPosition(2100)
               .DefaultVisible(true)
               .Mask(CYRETIXMaskType.DateTime, "g")
               .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarationTypeColumnCaption, "DeclarationType", 100)
                .DefaultPosition(2200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTraderReferenceColumnCaption, "TraderReference", 120)
                .DefaultPosition(2300)
                .DefaultVisible(true)
                .CreateColumn();
            // From ExporterEori onward, the declaration party columns come as EORI, name and short
            // code triples at consecutive positions: the exporter at 2400 to 2600 and the importer
            // at 2700 to 2900.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderExporterEoriColumnCaption, "ExporterEori", 110)
                .DefaultPosition(2400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderExporterNameColumnCaption, "ExporterName", 160)
                .DefaultPosition(2500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderExporterShortCodeColumnCaption, "ExporterShortCode", 130)
                .DefaultPosition(2600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderImporterEoriColumnCaption, "ImporterEori", 110)
                .DefaultPosition(2700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderImporterNameColumnCaption, "ImporterName", 160)
                .DefaultPosition(2800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderImporterShortCodeColumnCaption, "ImporterShortCode", 130)
                .DefaultPosition(2900)
                .DefaultVisible(true)
                .CreateColumn();
            // The seller and buyer triples fit into the 100-wide gap between ImporterShortCode
            // (2900) and DeclarantEori (3000), using steps of 10 from 2920 to 2970. The only round
            // tens left free there are 2910, 2980 and 2990, so a further column in this block
            // needs one of those or a value such as 2975.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSellerEoriColumnCaption, "SellerEori", 110)
                .DefaultPosition(2920)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSellerNameColumnCaption, "SellerName", 160)
                .DefaultPosition(2930)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSellerShortCodeColumnCaption, "SellerShortCode", 130)
                .DefaultPosition(2940)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderBuyerEoriColumnCaption, "BuyerEori", 110)
                .DefaultPosition(2950)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderBuyerNameColumnCaption, "BuyerName", 160)
                .DefaultPosition(2960)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderBuyerShortCodeColumnCaption, "BuyerShortCode", 130)
                .DefaultPosition(2970)
                .DefaultVisible(true)
                .CreateColumn();
            // The declarant triple goes back to steps of 100 (3000, 3100, 3200). The
            // representative pair below fits in at 3210 and 3220, before DeclarationRepresentation
            // at 3300.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarantEoriColumnCaption, "DeclarantEori", 110)
                .DefaultPosition(3000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarantNameColumnCaption, "DeclarantName", 160)
                .DefaultPosition(3100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarantShortCodeColumnCaption, "DeclarantShortCode", 130)
                .DefaultPosition(3200)
                .DefaultVisible(true)
                .CreateColumn();
            // The representative has a name and a short code but no EORI column, unlike the
            // parties above. Both of its entries take 160 as the integer third argument, while the
            // other short-code columns in this block take 130.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderRepresentativeNameColumnCaption, "RepresentativeName", 160)
                .DefaultPosition(3210)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderRepresentativeShortCodeColumnCaption, "RepresentativeShortCode", 160)
                .DefaultPosition(3220)
                .DefaultVisible(true)
                .CreateColumn();
            // The caption resource is named for the declarant, while the key is
            // DeclarationRepresentation. This method never compares the two, so a caption and its
            // key can be renamed independently.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarantRepresentationColumnCaption, "DeclarationRepresentation", 80)
                .DefaultPosition(3300)
                .DefaultVisible(true)
                .CreateColumn();
            // DispatchCountry and DestinationCountry at 3400 and 3500 are header keys. The
            // separate ItemDispatchCountry and ItemDestinationCountry keys appear much further
            // down, at 10600 and 10700.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDispatchCountryColumnCaption, "DispatchCountry", 100)
                .DefaultPosition(3400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDestinationCountryColumnCaption, "DestinationCountry", 100)
                .DefaultPosition(3500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInvoiceCurrencyColumnCaption, "InvoiceCurrency", 80)
                .DefaultPosition(3600)
                .DefaultVisible(true)
                .CreateColumn();
            // InvoiceTotal gets no NumericDisplayFormat, and neither do the exchange-rate columns.
            // Their values show with whatever default the adapter uses, instead of the fixed two
            // decimals applied to the charge amounts and totals below.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInvoiceTotalColumnCaption, "InvoiceTotal", 90)
                .DefaultPosition(3700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInvoiceExchangeRateColumnCaption, "InvoiceExchangeRate", 90)
                .DefaultPosition(3800)
                .DefaultVisible(true)
                .CreateColumn();
            // The caption resource says TransportType while the key is ArrivalTransportType. The
            // next column likewise pairs TransportId with ArrivalTransportIdentity.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTransportTypeColumnCaption, "ArrivalTransportType", 120)
                .DefaultPosition(3900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTransportIdColumnCaption, "ArrivalTransportIdentity", 120)
                .DefaultPosition(4000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTransportModeColumnCaption, "TransportMode", 90)
                .DefaultPosition(4100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInlandTransportModeColumnCaption, "InlandTransportMode", 110)
                .DefaultPosition(4200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderGoodsLocationColumnCaption, "GoodsLocation", 120)
                .DefaultPosition(4300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderExitOfficeColumnCaption, "ExitOffice", 120)
                .DefaultPosition(4400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarationUcrColumnCaption, "DeclarationUcr", 200)
                .DefaultPosition(4500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeclarationUcrPartColumnCaption, "DeclarationUcrPart", 90)
                .DefaultPosition(4600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderMasterUcrColumnCaption, "MasterUcr", 150)
                .DefaultPosition(4700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderWarehouseIdColumnCaption, "WarehouseIdentity", 120)
                .DefaultPosition(4800)
                .DefaultVisible(true)
                .CreateColumn();
            // From DeliveryTerms to SecondDeferment, the positions move in steps of 50 (4850 to
            // 5150) rather than 100. AirportOfLoading at 5200 goes back to steps of 100.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeliveryTermsColumnCaption, "DeliveryTerms", 120)
                .DefaultPosition(4850)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDeliveryTermsUnLocationColumnCaption, "DeliveryTermsUnLocation", 120)
                .DefaultPosition(4900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderContainersColumnCaption, "Containers", 200)
                .DefaultPosition(4950)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderHeaderPreviousDocumentsColumnCaption, "HeaderPreviousDocuments", 200)
                .DefaultPosition(5000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderHeaderFiscalReferencesColumnCaption, "AdditionalFiscalReferences", 150)
                .DefaultPosition(5050)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderFirstDefermentColumnCaption, "FirstDeferment", 80)
                .DefaultPosition(5100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSecondDefermentColumnCaption, "SecondDeferment", 80)
                .DefaultPosition(5150)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAirportOfLoadingColumnCaption, "AirportOfLoading", 120)
                  .DefaultPosition(5200)
                  .DefaultVisible(true)
                  .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAirTransportCostsColumnCaption, "AirTransportCosts", 110)
                  .DefaultPosition(5300)
                  .DefaultVisible(true)
                  .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderFreightChargesCurrencyColumnCaption, "FreightChargesCurrency", 120)
                  .DefaultPosition(5400)
                  .DefaultVisible(true)
                  .CreateColumn();
            // From FreightCharges to VatAdjustmentExchangeRate, each charge group starts with
            // currency, amount and exchange rate at consecutive positions, and only the amount
            // gets '0.00'. The rate columns stay unformatted here, so this method does not cut a
            // rate such as 1.123456 to two decimals; applying '0.00' to it would show it as 1.12.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderFreightChargesColumnCaption, "FreightCharges", 100)
                .DefaultPosition(5500)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderFreightChargesExchangeRateColumnCaption, "FreightChargesExchangeRate", 120)
                .DefaultPosition(5600)
                .DefaultVisible(true)
                .CreateColumn();
            // FreightApportionment, and DiscountPercentage further down, extend their groups with
            // a fourth column after the exchange rate. Neither gets a numeric format.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderFreightApportionmentColumnCaption, "FreightApportionment", 120)
                .DefaultPosition(5700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDiscountCurrencyColumnCaption, "DiscountCurrency", 110)
                .DefaultPosition(5800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDiscountAmountColumnCaption, "DiscountAmount", 120)
                .DefaultPosition(5900)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDiscountExchangeRateColumnCaption, "DiscountExchangeRate", 120)
                .DefaultPosition(6000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDiscountPercentageColumnCaption, "DiscountPercentage", 120)
                .DefaultPosition(6100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInsuranceCurrencyColumnCaption, "InsuranceCurrency", 120)
                .DefaultPosition(6200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInsuranceAmountColumnCaption, "InsuranceAmount", 120)
                .DefaultPosition(6300)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderInsuranceExchangeRateColumnCaption, "InsuranceExchangeRate", 120)
                .DefaultPosition(6400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderOtherCurrencyColumnCaption, "OtherCurrency", 100)
                .DefaultPosition(6500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderOtherAmountColumnCaption, "OtherAmount", 100)
                .DefaultPosition(6600)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderOtherExchangeRateColumnCaption, "OtherExchangeRate", 110)
                .DefaultPosition(6700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderVatAdjustmentCurrencyColumnCaption, "VatAdjustmentCurrency", 90)
                .DefaultPosition(6800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderVatAdjustmentAmountColumnCaption, "VatAdjustmentAmount", 100)
                .DefaultPosition(6900)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderVatAdjustmentExchangeRateColumnCaption, "VatAdjustmentExchangeRate", 120)
                .DefaultPosition(7000)
                .DefaultVisible(true)
                .CreateColumn();
        // OtherAdditionsAndDeductions sits alone at 7100, between the charge groups and the
        // totals, with no numeric format.
        GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderOtherAdditionsAndDeductionsColumnCaption, "OtherAdditionsAndDeductions", 250)
                .DefaultPosition(7100)
                .DefaultVisible(true)
                .CreateColumn();
            // Every total from TotalCustomsValue (7200) to TotalOtherPaid (7900) uses '0.00', so a
            // zero total shows as 0.00 rather than blank. This differs from the '#.######' mass
            // columns, where .NET formatting turns zero into an empty string.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalCustomsValueColumnCaption, "TotalCustomsValue", 100)
                .DefaultPosition(7200)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalVatValueColumnCaption, "TotalVatValue", 100)
                .DefaultPosition(7300)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalDutyColumnCaption, "TotalDuty", 100)
                .DefaultPosition(7400)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalVatColumnCaption, "TotalVat", 100)
                .DefaultPosition(7500)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalOtherColumnCaption, "TotalOther", 100)
                .DefaultPosition(7600)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalDutyPaidColumnCaption, "TotalDutyPaid", 100)
                .DefaultPosition(7700)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalVatPaidColumnCaption, "TotalVatPaid", 100)
                .DefaultPosition(7800)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTotalOtherPaidColumnCaption, "TotalOtherPaid", 100)
                .DefaultPosition(7900)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            // ItemNumber at 8000 starts the run of keys that repeat or extend header fields, such
            // as ItemDispatchCountry next to DispatchCountry and ItemExporterEori next to
            // ExporterEori. The header and item keys are distinct strings, so editing one never
            // changes its counterpart.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemNumberColumnCaption, "ItemNumber", 60)
                .DefaultPosition(8000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCommodityCodeColumnCaption, "CommodityCode", 100)
                .DefaultPosition(8100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAdditionalCommodityCodeColumnCaption, "AdditionalCommodityCode", 120)
                .DefaultPosition(8200)
                .DefaultVisible(true)
                .CreateColumn();
            // AdditionalCommodityCode and AdditionalCommodityCodes are two different keys, at 8200
            // and 8300. They differ only by a trailing s, so check which one is meant before
            // editing either.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAdditionalCommodityCodesColumnCaption, "AdditionalCommodityCodes", 200)
                .DefaultPosition(8300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderGoodsDescriptionColumnCaption, "Description", 180)
                .DefaultPosition(8400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderPreferenceColumnCaption, "Preference", 60)
                .DefaultPosition(8500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemOriginCountryColumnCaption, "OriginCountry", 90)
                .DefaultPosition(8600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemCountryOfPreferentialOriginColumnCaption, "PreferentialOriginCountry", 140)
                .DefaultPosition(8700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderProcedureColumnCaption, "Procedure", 100)
                .DefaultPosition(8800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAdditionalProcedureCodesColumnCaption, "AdditionalProcedureCodes", 150)
                .DefaultPosition(8900)
                .DefaultVisible(true)
                .CreateColumn();
            // NetMass and GrossMass use '#.######'. Read as .NET custom numeric formatting, '#'
            // prints only significant digits: up to six decimals, with no trailing zeros and no
            // leading zero. So 12.3456789 shows as 12.345679, 2.5 as 2.5, 0.5 as .5 and 0 as an
            // empty string. In these two chains NumericDisplayFormat comes before DefaultVisible,
            // the reverse of the other formatted columns, and both still end with CreateColumn.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemNetMassColumnCaption, "NetMass", 100)
                .DefaultPosition(9000)
                .NumericDisplayFormat("#.######")
                .DefaultVisible(true)
                .CreateColumn();
            // GrossMass at 9030 and Packages at 9060 split the 100-wide gap after NetMass into
            // thirds, before Quota resumes at 9100.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemGrossMassColumnCaption, "GrossMass", 100)
                .DefaultPosition(9030)
                .NumericDisplayFormat("#.######")
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemPackagesColumnCaption, "Packages", 150)
                .DefaultPosition(9060)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderQuotaColumnCaption, "Quota", 120)
                .DefaultPosition(9100)
                .DefaultVisible(true)
                .CreateColumn();
            // ItemPrice is the only item-level column before ItemVat that gets '0.00'. The value
            // and duty columns from StatisticalValue to ItemDutyRate show unformatted.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemPriceColumnCaption, "ItemPrice", 90)
                .DefaultPosition(9200)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            // ValuationMethod and ValuationIndicators, at 9230 and 9260, again split a gap into
            // thirds before Taxlines at 9300.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderValuationMethodColumnCaption, "ValuationMethod", 250)
                .DefaultPosition(9230)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderValuationIndicatorsColumnCaption, "ValuationIndicators", 250)
                .DefaultPosition(9260)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderTaxlinesColumnCaption, "Taxlines", 250)
                .DefaultPosition(9300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderPreviousDocumentsColumnCaption, "PreviousDocuments", 250)
                .DefaultPosition(9400)
                .DefaultVisible(true)
                .CreateColumn();
            // The caption resource is named AiStatements while the key is AdditionalInformation.
            // As far as this code goes, the two names are unrelated.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderAiStatementsColumnCaption, "AdditionalInformation", 250)
                .DefaultPosition(9500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderDocumentsColumnCaption, "Documents", 250)
                .DefaultPosition(9600)
                .DefaultVisible(true)
                .CreateColumn();
            // FiscalReferences at 9650 is a different key from AdditionalFiscalReferences at 5050
            // in the header block, so changes to one do not carry over to the other.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemFiscalReferencesColumnCaption, "FiscalReferences", 250)
                .DefaultPosition(9650)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemContainersColumnCaption, "ItemContainers", 150)
                .DefaultPosition(9700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderStatisticalValueColumnCaption, "StatisticalValue", 100)
                .DefaultPosition(9800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemCustomerValueColumnCaption, "ItemCustomsValue", 120)
                .DefaultPosition(9900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemValueForVatColumnCaption, "ItemValueForVat", 120)
                .DefaultPosition(10000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemDutyColumnCaption, "ItemDuty", 70)
                .DefaultPosition(10100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemDutyRateColumnCaption, "ItemDutyRate", 90)
                .DefaultPosition(10200)
                .DefaultVisible(true)
                .CreateColumn();
            // ItemVat is the only column between 9800 and 10500 given '0.00'. ItemDuty, the two
            // rate columns and ItemOtherRevenue keep the adapter's default display.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemVatColumnCaption, "ItemVat", 80)
                .DefaultPosition(10300)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.00")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemVatRateColumnCaption, "ItemVatRate", 90)
                .DefaultPosition(10400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemOtherRevenueColumnCaption, "ItemOtherRevenue", 100)
                .DefaultPosition(10500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemDispatchCountryColumnCaption, "ItemDispatchCountry", 150)
                .DefaultPosition(10600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemDestinationCountryColumnCaption, "ItemDestinationCountry", 160)
                .DefaultPosition(10700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderSupplementaryUnitsColumnCaption, "SupplementaryUnits", 140)
                .DefaultPosition(10800)
                .DefaultVisible(true)
                .CreateColumn();
            // The item party triples repeat the header pattern of EORI, name and short code for
            // exporter, seller, buyer, consignor and consignee, in steps of 100 from 10900 to
            // 12300. Their caption resources spell Shortcode with a lower-case c while the keys
            // use ShortCode, so keep that in mind when searching for either.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemExporterEoriColumnCaption, "ItemExporterEori", 110)
                .DefaultPosition(10900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemExporterNameColumnCaption, "ItemExporterName", 160)
                .DefaultPosition(11000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemExporterShortcodeColumnCaption, "ItemExporterShortCode", 130)
                .DefaultPosition(11100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemSellerEoriColumnCaption, "ItemSellerEori", 110)
                .DefaultPosition(11200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemSellerNameColumnCaption, "ItemSellerName", 160)
                .DefaultPosition(11300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemSellerShortcodeColumnCaption, "ItemSellerShortCode", 130)
                .DefaultPosition(11400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemBuyerEoriColumnCaption, "ItemBuyerEori", 110)
                .DefaultPosition(11500)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemBuyerNameColumnCaption, "ItemBuyerName", 160)
                .DefaultPosition(11600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemBuyerShortcodeColumnCaption, "ItemBuyerShortCode", 130)
                .DefaultPosition(11700)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsignorEoriColumnCaption, "ItemConsignorEori", 110)
                .DefaultPosition(11800)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsignorNameColumnCaption, "ItemConsignorName", 160)
                .DefaultPosition(11900)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsignorShortcodeColumnCaption, "ItemConsignorShortCode", 130)
                .DefaultPosition(12000)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsigneeEoriColumnCaption, "ItemConsigneeEori", 110)
                .DefaultPosition(12100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsigneeNameColumnCaption, "ItemConsigneeName", 160)
                .DefaultPosition(12200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderItemConsigneeShortcodeColumnCaption, "ItemConsigneeShortCode", 130)
                .DefaultPosition(12300)
                .DefaultVisible(true)
                .CreateColumn();
            // The modification and creation columns close the layout. Their two date columns are
            // masked with 'g', like DeclarationAcceptanceDate and TaxPointDate.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderModifiedByColumnCaption, "ModifiedBy", 120)
                .DefaultPosition(12400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderModifiedDateColumnCaption, "ModifiedDate", 100)
                .DefaultPosition(12500)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCreatedByColumnCaption, "CreatedBy", 120)
                .DefaultPosition(12600)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderCreationDateColumnCaption, "CreationDate", 100)
                .DefaultPosition(12700)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();
            // DeclarationStatus has the highest position, 12800, so it is placed last by default.
            // A column meant to follow it needs a higher value, and one placed before it needs a
            // value not already used.
            GridViewAdapter.AddColumn(Resources.CdsDeclarationReportGridBuilderStatusColumnCaption, "DeclarationStatus", 160)
                  .DefaultPosition(12800)
                  .DefaultVisible(true)
                  .CreateColumn();
        }

        /// <summary>
        /// Puts the adapter into a fixed, view-only mode: one selected row at a time, no editing,
        /// and no column filtering, sorting, grouping, best-fit options or export menu. Column
        /// customisation is the one user option left on, while saving customisation is off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is set here for the whole grid rather than per column. None of the column
            // chains above sets any editing option, so this flag alone governs editing in this
            // class.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Column customisation stays on, so users can still adjust the columns that
            // DefaultVisible(true) shows above. Saving of customisation is switched off two lines
            // below.
            GridViewAdapter.AllowColumnCustomisation = true;
            // Sorting, filtering (above) and grouping (below) are all switched off, so users
            // cannot narrow or rearrange rows through those features.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
            // DisableExportMenu is the one flag here phrased as a disable. Setting it to true
            // turns the export menu off, in line with the other features switched off above.
            GridViewAdapter.DisableExportMenu = true;
        }
    }
}
