/*
 * Sets up a wide, read-only report grid for CDS worksheet data by overriding the two configuration
 * methods of SequoiaEntityGridBuilderBase. ConfigureColumns registers one column per bound
 * property through a fluent chain on GridViewAdapter. Each column gets a localised caption from
 * Properties.Resources, a bound property name, a numeric size argument and a default position, and
 * money amounts are formatted to two decimals. ConfigureGridSettings then fixes grid-wide
 * behaviour: single-row selection, no editing, no sorting, filtering or grouping, and no export
 * menu, while column customisation stays on.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Service.Contracts;
    using System.ComponentModel;

    public class CdsWorksheetReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each statement builds one column as a chain that starts with AddColumn and ends with
        /// CreateColumn, and a new column should follow the same shape. The bound property names
        /// here are plain string literals. Unlike the GetMemberName lambda in ContainerGridBuilder,
        /// the compiler does not check them, so renaming a property on the row type means changing
        /// the literal by hand.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Default positions rise in steps of 100 from 100 to 8400 in the order the columns are
            // added. Odd values such as 2050, 3250 and 5450 slot a column between two neighbours
            // without renumbering the rest, so a new column can take any free value between the
            // positions it should sit between.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderReferenceColumnCaption, "WorksheetReference", 100).DefaultPosition(100).DefaultVisible(true).CreateColumn();

            // From here through the invoice exchange rate the columns describe the invoice line:
            // identifiers first, then declaration type, movement reference and acceptance time,
            // then quantity, price and value.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInvoiceNumberColumnCaption, "InvoiceNumber", 100).DefaultPosition(200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderPurchaseOrderNumberColumnCaption, "PurchaseOrder", 100).DefaultPosition(300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDeliveryTermsColumnCaption, "DeliveryTerms", 100).DefaultPosition(400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderLineNumberColumnCaption, "LineNumber", 100).DefaultPosition(500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOrderNumberColumnCaption, "OrderNumber", 100).DefaultPosition(600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderProductCodeColumnCaption, "ProductCode", 100).DefaultPosition(700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderSkuColumnCaption, "Sku", 100).DefaultPosition(800).DefaultVisible(true).CreateColumn();
            // The bound property is DeclarationType while the caption key calls it Type; the
            // string in the second argument, not the resource name, is what has to match the row's
            // property.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTypeColumnCaption, "DeclarationType", 100).DefaultPosition(900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderMovementReferenceNumberColumnCaption, "MovementReferenceNumber", 100).DefaultPosition(1000).DefaultVisible(true).CreateColumn();
            // "g" is the .NET general short date-and-time pattern, so a value shows its date plus
            // hours and minutes, without seconds, in the current culture's order. The size
            // argument is 115 rather than the usual 100.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAcceptanceDateTimeColumnCaption, "AcceptanceDate", 115).DefaultPosition(1100).DefaultVisible(true).Mask(CYRETIXMaskType.DateTimeMask, "g").CreateColumn();
            // "0.00" is a custom .NET numeric format with exactly two decimals and no thousands
            // separator, so 7.5 shows as 7.50 and 1234 as 1234.00. Every amount column below that
            // calls NumericDisplayFormat uses this same format.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderQuantityColumnCaption, "Quantity", 100).DefaultPosition(1200).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderUnitPriceColumnCaption, "UnitPrice", 100).DefaultPosition(1300).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderValueColumnCaption, "TotalValue", 100).DefaultPosition(1400).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInvoiceCurrencyColumnCaption, "InvoiceCurrency", 100).DefaultPosition(1500).DefaultVisible(true).CreateColumn();
            // Exchange rates get no display format here, so this builder does not cut them to two
            // places; the same holds for every other exchange-rate column and for DiscountPercent.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInvoiceExchangeRateColumnCaption, "InvoiceExchangeRate", 100).DefaultPosition(1600).DefaultVisible(true).CreateColumn();

            // Customs value, VAT base, duty, VAT and other revenue follow, each amount with a paid
            // counterpart, and each of these amounts is formatted to two decimals.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderCustomsValueColumnCaption, "CustomsValue", 100).DefaultPosition(1700).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderValueForVatColumnCaption, "ValueForVat", 100).DefaultPosition(1800).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDutyColumnCaption, "Duty", 100).DefaultPosition(1900).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDutyPaidColumnCaption, "DutyPaid", 100).DefaultPosition(2000).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            // DutyRate sits at 2050, between DutyPaid at 2000 and Vat at 2100. Like VatRate, it
            // has no numeric format, unlike the amounts around it.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDutyRateColumnCaption, "DutyRate", 100).DefaultPosition(2050).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatColumnCaption, "Vat", 100).DefaultPosition(2100).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatPaidColumnCaption, "VatPaid", 100).DefaultPosition(2200).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatRateColumnCaption, "VatRate", 100).DefaultPosition(2300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOtherRevenueColumnCaption, "OtherRevenue", 100).DefaultPosition(2400).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOtherRevenuePaidColumnCaption, "OtherRevenuePaid", 100).DefaultPosition(2500).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();

            // Item classification columns: item number, procedure codes, commodity codes and
            // supplementary units, none of them with a numeric format.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderItemNumberColumnCaption, "ItemNumber", 100).DefaultPosition(2600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderProcedureCodeColumnCaption, "ProcedureCode", 100).DefaultPosition(2700).DefaultVisible(true).CreateColumn();
            // The additional procedure codes, commodity code and additional commodity codes
            // columns use a size argument of 115 instead of 100.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionalProcedureCodesColumnCaption, "AdditionalProcedureCodes", 115).DefaultPosition(2800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderCommodityCodeColumnCaption, "CommodityCode", 115).DefaultPosition(2900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionalCommodityCodesColumnCaption, "AdditionalCommodityCodes", 115).DefaultPosition(3000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderSupplementaryUnitsColumnCaption, "SupplementaryUnits", 100).DefaultPosition(3100).DefaultVisible(true).CreateColumn();

            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOriginCountryColumnCaption, "OriginCountry", 100).DefaultPosition(3200).DefaultVisible(true).CreateColumn();
            // CountryOfPreferentialOrigin was placed at 3250, between OriginCountry at 3200 and
            // Preference at 3300, and has the larger size argument of 170.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderCountryOfPreferentialOriginColumnCaption, "CountryOfPreferentialOrigin", 170).DefaultPosition(3250).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderPreferenceColumnCaption, "Preference", 100).DefaultPosition(3300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderQuotaColumnCaption, "Quota", 100).DefaultPosition(3400).DefaultVisible(true).CreateColumn();

            // ItemPrice and StatisticalValue get two decimals, but NetMass on the next line gets
            // no NumericDisplayFormat.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderItemPriceColumnCaption, "ItemPrice", 100).DefaultPosition(3500).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderStatisticalValueColumnCaption, "StatisticalValue", 100).DefaultPosition(3600).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderNetMassColumnCaption, "NetMass", 100).DefaultPosition(3700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderRepresentationColumnCaption, "Representation", 100).DefaultPosition(3800).DefaultVisible(true).CreateColumn();
            // The caption key shortens the name to DeclarationUcr, but the bound property string
            // must be spelled out as DeclarationUniqueConsignmentReference.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDeclarationUcrColumnCaption, "DeclarationUniqueConsignmentReference", 100).DefaultPosition(3900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTraderReferenceColumnCaption, "TraderReference", 100).DefaultPosition(4000).DefaultVisible(true).CreateColumn();
            // Both deferment number columns use a size argument of 120.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderFirstDefermentColumnCaption, "FirstDefermentNumber", 120).DefaultPosition(4100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderSecondDefermentColumnCaption, "SecondDefermentNumber", 120).DefaultPosition(4200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderWarehouseColumnCaption, "WarehouseIdentity", 100).DefaultPosition(4300).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTransportIdColumnCaption, "TransportIdentification", 100).DefaultPosition(4400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTransportCountryColumnCaption, "TransportCountry", 100).DefaultPosition(4500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTransportModeColumnCaption, "TransportMode", 100).DefaultPosition(4600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDispatchCountryColumnCaption, "DispatchCountry", 100).DefaultPosition(4700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDestinationCountryColumnCaption, "DestinationCountry", 100).DefaultPosition(4800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOfficeOfExitColumnCaption, "ExitOffice", 100).DefaultPosition(4900).DefaultVisible(true).CreateColumn();

            // From here to VatAdjustmentExchangeRate the costs come in groups of currency, amount
            // and exchange rate for freight, discount, insurance, other and VAT adjustment. In
            // each group only the amount column, along with AirTransportCosts, is formatted to two
            // decimals.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderLoadingAirportColumnCaption, "LoadingAirport", 115).DefaultPosition(5000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAirTransportCostsColumnCaption, "AirTransportCosts", 100).DefaultPosition(5100).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderFreightChargesCurrencyColumnCaption, "FreightChargesCurrency", 100).DefaultPosition(5200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderFreightChargesColumnCaption, "FreightCharges", 100).DefaultPosition(5300).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderFreightChargesExchangeRateColumnCaption, "FreightChargesExchangeRate", 100).DefaultPosition(5400).DefaultVisible(true).CreateColumn();
            // FreightApportionment takes position 5450, between the freight exchange rate at 5400
            // and the discount currency at 5500, with a size argument of 140.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderFreightApportionmentColumnCaption, "FreightApportionment", 140).DefaultPosition(5450).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDiscountCurrencyColumnCaption, "DiscountCurrency", 100).DefaultPosition(5500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDiscountAmountColumnCaption, "DiscountAmount", 100).DefaultPosition(5600).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDiscountExchangeRateColumnCaption, "DiscountExchangeRate", 120).DefaultPosition(5700).DefaultVisible(true).CreateColumn();
            // DiscountPercent has no numeric format, so this builder does not round it to two
            // places.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDiscountPercentColumnCaption, "DiscountPercent", 120).DefaultPosition(5800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInsuranceCurrencyColumnCaption, "InsuranceCurrency", 120).DefaultPosition(5900).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInsuranceAmountColumnCaption, "InsuranceAmount", 120).DefaultPosition(6000).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderInsuranceExchangeRateColumnCaption, "InsuranceExchangeRate", 130).DefaultPosition(6100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOtherCurrencyColumnCaption, "OtherCurrency", 100).DefaultPosition(6200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOtherAmountColumnCaption, "OtherAmount", 100).DefaultPosition(6300).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderOtherExchangeRateColumnCaption, "OtherExchangeRate", 100).DefaultPosition(6400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatAdjustmentCurrencyColumnCaption, "VatAdjustmentCurrency", 100).DefaultPosition(6500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatAdjustmentAmountColumnCaption, "VatAdjustmentAmount", 100).DefaultPosition(6600).DefaultVisible(true).NumericDisplayFormat("0.00").CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderVatAdjustmentExchangeRateColumnCaption, "VatAdjustmentExchangeRate", 100).DefaultPosition(6700).DefaultVisible(true).CreateColumn();


            // This block differs from the rest: each chain calls ReadOnly(true), and none calls
            // DefaultVisible(true), so initial visibility is left to whatever AddColumn sets by
            // default. Position 6800 is unused, leaving a gap after VatAdjustmentExchangeRate at
            // 6700.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderSerialNumberColumnCaption, "SerialNumber", 120).DefaultPosition(6900).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 200).DefaultPosition(7000).ReadOnly(true).CreateColumn();
            // CusCode sits at 7050 and has the smallest size argument in this grid, 70.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderCusCodeColumnCaption, "CusCode", 70).DefaultPosition(7050).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderGrossMassColumnCaption, "GrossMass", 120).DefaultPosition(7100).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderValuationMethodColumnCaption, "ValuationMethod", 120).DefaultPosition(7200).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderValuationIndicatorsColumnCaption, "ValuationIndicators", 120).DefaultPosition(7300).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderNatureOfTransactionColumnCaption, "NatureOfTransaction", 120).DefaultPosition(7400).ReadOnly(true).CreateColumn();
            // The party columns use positions 7410 to 7450 in steps of 10, between
            // NatureOfTransaction at 7400 and TaxLines at 7500. Any further party column must take
            // a free value below 7500 to stay in this group.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderExporterColumnCaption, "Exporter", 150).DefaultPosition(7410).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderSellerColumnCaption, "Seller", 150).DefaultPosition(7420).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderBuyerColumnCaption, "Buyer", 150).DefaultPosition(7430).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderConsignorColumnCaption, "Consignor", 150).DefaultPosition(7440).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderConsigneeColumnCaption, "Consignee", 150).DefaultPosition(7450).ReadOnly(true).CreateColumn();

            // From TaxLines to the end the chains go back to DefaultVisible(true) without
            // ReadOnly, and most of these columns use a size argument of 200.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderTaxlinesColumnCaption, "TaxLines", 100).DefaultPosition(7500).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderPackagesColumnCaption, "Packages", 200).DefaultPosition(7600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderDocumentsColumnCaption, "DocumentsAndCertificates", 200).DefaultPosition(7700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionalFiscalReferenceColumnCaption, "AdditionalFiscalReferences", 200).DefaultPosition(7800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderContainersColumnCaption, "Containers", 100).DefaultPosition(7900).DefaultVisible(true).CreateColumn();
            // The caption key says AdditionalInformation, but the bound property is AiStatements.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionalInformationColumnCaption, "AiStatements", 200).DefaultPosition(8000).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderPreviousDocumentsColumnCaption, "PreviousDocuments", 200).DefaultPosition(8100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionsAndDeductionsColumnCaption, "AdditionsAndDeductions", 200).DefaultPosition(8200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderAdditionalSupplyChainActorsColumnCaption, "SupplyChainActors", 200).DefaultPosition(8300).DefaultVisible(true).CreateColumn();
            // 8400 is the highest position, so a column meant to appear after this one needs a
            // larger value.
            this.GridViewAdapter.AddColumn(Properties.Resources.CdsWorksheetReportGridBuilderCustomerDefinedValuesColumnCaption, "CustomerDefinedValues", 200).DefaultPosition(8400).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// These grid-wide flags are set directly on the adapter and are separate from the
        /// per-column options configured above.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // One row at a time can be selected, a border is drawn and no record indicator is
            // shown.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // The grid as a whole is read-only, whereas ContainerGridBuilder sets this flag to
            // false.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // AllowColumnCustomisation is the only Allow flag set to true here, while
            // AllowCustomisationSaving two lines down stays false.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            // Sorting, grouping, filtering and best-fit options are all off.
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
            // DisableExportMenu is set only in this builder; ContainerGridBuilder leaves it unset.
            this.GridViewAdapter.DisableExportMenu = true;
        }

    }
}
