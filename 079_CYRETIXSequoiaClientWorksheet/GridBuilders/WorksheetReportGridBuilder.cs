/*
 * Builds the column layout and the fixed, read-only behaviour of a grid that shows worksheet
 * report rows. ConfigureColumns makes every column through one fluent chain on GridViewAdapter.
 * The chain takes a resource caption, a field name read from an IWorksheetReportRow property
 * lambda, and a width, then sets a default position, an optional display mask or unbound
 * converter, and ends with CreateColumn. Most columns bind straight to a row property. Six
 * exchange-rate columns use literal field names and draw their values through a
 * DecimalToStringDataConverter that is given the property name. ConfigureGridSettings switches off
 * every user option on the adapter and marks the grid read-only.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Worksheet.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

    /// <summary>
    /// Grid builder for worksheet reports.
    /// </summary>
    internal class WorksheetReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configurations the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each call here takes three arguments: the caption, the field name and the width,
            // which is 100 for this column. The field name comes from a lambda on
            // IWorksheetReportRow rather than a string literal. Renaming or removing
            // WorksheetReference therefore stops this line from compiling, instead of leaving a
            // column bound to a missing field. Every chain in this method ends with CreateColumn.
            // The DefaultPosition values rise with each call and no two are equal, so the order of
            // the calls matches the order of the positions.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderReferenceCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.WorksheetReference), 100)
                          .DefaultPosition(10)
                          .CreateColumn();

            // Same pattern as the reference column: a plain bound text column 100 wide with no
            // mask. The position steps by 10, from 10 to 20.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInvoiceNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.InvoiceNumber), 100)
                          .DefaultPosition(20)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOrderNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OrderNumber), 100)
                          .DefaultPosition(30)
                          .CreateColumn();

            // The incoterm column is narrower, at 90. Its position of 40 is followed by the
            // location column at 45 rather than 50.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderIncotermCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.IncoTerm), 90)
                          .DefaultPosition(40)
                          .CreateColumn();

            // Position 45 sits between the incoterm column's 40 and the line number column's 50.
            // This is one of the few steps that is not a multiple of 10. A new column placed
            // between two existing ones needs a value strictly between their positions to keep the
            // order of the calls and the order of the positions the same.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderIncotermLocationCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.IncoTermLocation), 120)
                          .DefaultPosition(45)
                          .CreateColumn();

            // The line number column is given no numeric mask, so only the bound value decides how
            // it is shown. The quantity and amount columns further down set a mask explicitly.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderLineNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.LineNumber), 90)
                          .DefaultPosition(50)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderLineOrderNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.LineOrderNumber), 100)
                          .DefaultPosition(60)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderProductCodeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ProductCode), 100)
                          .DefaultPosition(70)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderSkuCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Sku), 100)
                          .DefaultPosition(80)
                          .CreateColumn();

            // The description column is wider than its neighbours, at 150, because it is the main
            // free-text column in this group. Its position stays on the step of 10, at 90.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDescriptionCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Description), 150)
                          .DefaultPosition(90)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderTypeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Type), 100)
                          .DefaultPosition(100)
                          .CreateColumn();

            // The Epu column is bound by its property name as it stands. Like the other code
            // columns here, it is a plain column 100 wide with no mask.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderEpuCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Epu), 100)
                          .DefaultPosition(110)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderEntryNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.EntryNumber), 100)
                          .DefaultPosition(120)
                          .CreateColumn();

            // DateOfEntry is shown with a DateTime mask and the "g" pattern. In .NET's standard
            // date and time formats, "g" is the general short form: the short date followed by the
            // short time, with no seconds, laid out by the current culture. The width of 150
            // leaves room for both parts.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderEntryDateTimeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DateOfEntry), 150)
                          .DefaultPosition(130)
                          .Mask(CYRETIXMaskType.DateTime, "g")
                          .CreateColumn();

            // Uses the same DateTime mask and "g" pattern as the entry date column, so the two
            // date columns next to each other display the same way.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderAcceptanceDateTimeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AcceptanceDateAndTime), 150)
                          .DefaultPosition(140)
                          .Mask(CYRETIXMaskType.DateTime, "g")
                          .CreateColumn();

            // The route column is only 50 wide, the narrowest so far, and has no mask. The export
            // entry status column after it uses the same width.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderRouteCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.EntryRoute), 50)
                          .DefaultPosition(150)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderStatusOfExportEntryCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.StatusOfExportEntry), 50)
                          .DefaultPosition(160)
                          .CreateColumn();

            // Quantity uses a FloatingPoint mask with "N3". As a .NET standard numeric format, N3
            // shows group separators and three decimal places, rounding beyond that. For example,
            // 1234.5678 shows as 1,234.568 under an en-US culture.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderQuantityCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Quantity), 100)
                          .DefaultPosition(170)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N3")
                          .CreateColumn();

            // Unit price uses "N2", two decimal places, where quantity uses three. For example,
            // 1234.5678 shows as 1,234.57 under an en-US culture. Most money columns below use N2
            // as well.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderUnitPriceCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.UnitPrice), 100)
                          .DefaultPosition(180)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // Value uses "N3", three decimals, like quantity, not the two decimals of the other
            // amounts near it.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderValueCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Value), 100)
                          .DefaultPosition(190)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N3")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInvoiceCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.InvoiceCurrency), 100)
                          .DefaultPosition(200)
                          .CreateColumn();

            // The invoice amount uses "N2", two decimals, and sits at position 210, after the
            // invoice currency column at 200.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInvoiceAmountCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.InvoiceAmount), 100)
                          .DefaultPosition(210)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This column is unbound. "UnboundInvoiceExchangeRateColumn" is a literal field name,
            // not a property of IWorksheetReportRow. Its content comes through the
            // DecimalToStringDataConverter, which is built with the member name of
            // InvoiceExchangeRate. No Mask is set on this chain. The same shape is repeated for
            // the freight, discount, insurance, other and VAT adjustment exchange rates, and each
            // of the six uses its own literal name.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInvoiceExchangeRateCaption, "UnboundInvoiceExchangeRateColumn", 100)
                          .DefaultPosition(220)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.InvoiceExchangeRate)))
                          .CreateColumn();

            // The customs, licence and VAT value columns that follow all use the "N2" mask and a
            // width of 100, with positions from 230 to 250.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderCustomsValueCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.CustomsValue), 100)
                          .DefaultPosition(230)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderLicenceValueCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.LicenceValue), 100)
                          .DefaultPosition(240)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderValueForVatCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ValueForVat), 100)
                          .DefaultPosition(250)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDutyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Duty), 100)
                          .DefaultPosition(260)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // DutyRate uses "N1", one decimal place. For example, 12.345 shows as 12.3 under an
            // en-US culture. The VatRate column uses N1 in the same way, while the duty and VAT
            // amounts use N2.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDutyRateCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DutyRate), 100)
                          .DefaultPosition(270)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N1")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderVatCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Vat), 100)
                          .DefaultPosition(280)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderVatRateCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.VatRate), 100)
                          .DefaultPosition(290)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N1")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOtherRevenueCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OtherRevenue), 100)
                          .DefaultPosition(300)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // Positions 303, 305 and 307 fit the three paid-total columns between OtherRevenue at
            // 300 and ItemNumber at 310, keeping the order of the calls and the positions the
            // same. Their captions come from resources named Total…ColumnCaption rather than the
            // WorksheetReportGridBuilder… names, and none of the three sets a mask.
            GridViewAdapter.AddColumn(Resources.TotalDutyPaidColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DutyPaid), 120)
                          .DefaultPosition(303)
                          .CreateColumn();

            // The VAT paid total sits at 305, between the duty paid total at 303 and the other
            // revenue paid total at 307.
            GridViewAdapter.AddColumn(Resources.TotalVatPaidColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.VatPaid), 120)
                          .DefaultPosition(305)
                          .CreateColumn();

            // This is the last of the three paid totals. The next column, ItemNumber at 310,
            // returns to the step of 10.
            GridViewAdapter.AddColumn(Resources.TotalOtherRevenuePaidColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OtherRevenuePaid), 120)
                          .DefaultPosition(307)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderItemNumberCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ItemNumber), 100)
                          .DefaultPosition(310)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderCpcCodeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.CpcCode), 100)
                          .DefaultPosition(320)
                          .CreateColumn();

            // The commodity code column is 130 wide, wider than the code columns around it, which
            // are 100.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderCommodityCodeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.CommodityCode), 130)
                          .DefaultPosition(330)
                          .CreateColumn();

            // The caption resource is SupplementaryUnits, but the bound member is SupplUnits, and
            // the field name comes from that member. It uses "N3", three decimals, like quantity
            // and net mass.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderSupplementaryUnitsCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.SupplUnits), 100)
                          .DefaultPosition(340)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N3")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOriginCountryCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OriginCountry), 130)
                          .DefaultPosition(350)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderPreferenceCodeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Preference), 100)
                          .DefaultPosition(360)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderQuotaCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Quota), 100)
                          .DefaultPosition(370)
                          .CreateColumn();

            // Item price and stat value both use "N2", two decimals. Net mass after them uses
            // "N3", three decimals.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderItemPriceCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ItemPrice), 100)
                          .DefaultPosition(380)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderStatValueCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.StatValue), 100)
                          .DefaultPosition(390)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderNetMassCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.NetMass), 100)
                          .DefaultPosition(400)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N3")
                          .CreateColumn();

            // This column binds to UnDangerousGoods with a width of 75 and no mask.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderUndgCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.UnDangerousGoods), 75)
                          .DefaultPosition(410)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderRepresentationCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Representation), 90)
                          .DefaultPosition(420)
                          .CreateColumn();

            // At 200, this column is the widest of the reference-style columns, bound to
            // DeclarationUniqueConsignmentReference.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDucrCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DeclarationUniqueConsignmentReference), 200)
                          .DefaultPosition(430)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderTraderReferenceCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.TraderRef), 120)
                          .DefaultPosition(440)
                          .CreateColumn();

            // The two deferment number columns are plain text, 120 wide, at positions 450 and 460.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderFirstDefermentCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.FirstDefermentNumber), 120)
                          .DefaultPosition(450)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderSecondDefermentCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.SecondDefermentNumber), 120)
                          .DefaultPosition(460)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderWarehouseCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.Warehouse), 120)
                          .DefaultPosition(470)
                          .CreateColumn();

            // The transport columns run from 480 to 500, followed by the dispatch and destination
            // countries at 510 and 520.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderTransportIdCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.TransportIdentification), 130)
                          .DefaultPosition(480)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderTransportCountryCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.TransportCountry), 100)
                          .DefaultPosition(490)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderTransportModeCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.TransportMode), 100)
                          .DefaultPosition(500)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDispatchCountryCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DispatchCountry), 100)
                          .DefaultPosition(510)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDestinationCountryCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DestinationCountry), 100)
                          .DefaultPosition(520)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOfficeOfExitCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OfficeOfExit), 130)
                          .DefaultPosition(530)
                          .CreateColumn();

            // The MovementReferenceNumber column is 150 wide with no mask, at position 540.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderMrnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.MovementReferenceNumber), 150)
                          .DefaultPosition(540)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderLoadingAirportCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.LoadingAirport), 120)
                          .DefaultPosition(550)
                          .CreateColumn();

            // AirTransportCosts uses "N2", two decimals, like the other money amounts.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderAirTransportCostsCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AirTransportCosts), 120)
                          .DefaultPosition(560)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // From here on, each cost group follows the same pattern: a currency column, an N2
            // amount column, and an unbound exchange-rate column. The freight group also adds an
            // apportionment column.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderFreightChargesCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.FreightChargesCurrency), 120)
                          .DefaultPosition(570)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderFreightChargesCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.FreightCharges), 120)
                          .DefaultPosition(580)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This is the unbound freight charges exchange rate. It is wired the same way as the
            // invoice rate, with the FreightChargesExchangeRate member name passed to a new
            // DecimalToStringDataConverter, and it is 150 wide.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderFreightChargesExchangeRateCaption, "UnboundFreightChargesExchangeRateColumn", 150)
                          .DefaultPosition(590)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.FreightChargesExchangeRate)))
                          .CreateColumn();

            // FreightApportionment is bound directly with no mask and a width of 140.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderFreightApportionmentCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.FreightApportionment), 140)
                          .DefaultPosition(600)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDiscountCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DiscountCurrency), 120)
                          .DefaultPosition(610)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDiscountAmountCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DiscountAmount), 120)
                          .DefaultPosition(620)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This is the unbound discount exchange rate, fed by the DiscountExchangeRate member
            // name through its own converter instance.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDiscountExchangeRateCaption, "UnboundDiscountExchangeRateColumn", 150)
                          .DefaultPosition(630)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.DiscountExchangeRate)))
                          .CreateColumn();

            // The discount percent column uses "N3", three decimals, unlike the N1 used by the
            // duty and VAT rate columns.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderDiscountPercentCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.DiscountPercent), 130)
                          .DefaultPosition(640)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N3")
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInsuranceCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.InsuranceCurrency), 140)
                          .DefaultPosition(650)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInsuranceAmountCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.InsuranceAmount), 140)
                          .DefaultPosition(660)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This is the unbound insurance exchange rate, 140 wide, matching the insurance
            // currency and amount columns next to it.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderInsuranceExchangeRateCaption, "UnboundInsuranceExchangeRateColumn", 140)
                          .DefaultPosition(670)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.InsuranceExchangeRate)))
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOtherCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OtherCurrency), 100)
                          .DefaultPosition(680)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOtherAmountCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.OtherAmount), 100)
                          .DefaultPosition(690)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This is the unbound exchange rate for the "other" cost group, fed by the
            // OtherExchangeRate member name.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderOtherExchangeRateCaption, "UnboundOtherExchangeRateColumn", 100)
                          .DefaultPosition(700)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.OtherExchangeRate)))
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderVatAdjustmentCurrencyCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.VatAdjustmentCurrency), 130)
                          .DefaultPosition(710)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderVatAdjustmentAmountCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.VatAdjustmentAmount), 130)
                          .DefaultPosition(720)
                          .Mask(CYRETIXMaskType.FloatingPoint, "N2")
                          .CreateColumn();

            // This is the last unbound column, the VAT adjustment exchange rate. It completes a
            // group of three columns that are each 130 wide.
            GridViewAdapter.AddColumn(Resources.WorksheetReportGridBuilderVatAdjustmentExchangeRateCaption, "UnboundVatAdjustmentExchangeRateColumn", 130)
                          .DefaultPosition(730)
                          .UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName<IWorksheetReportRow>(x => x.VatAdjustmentExchangeRate)))
                          .CreateColumn();

            // The consignor columns take positions 740 to 790 in the order ID, name, street, city,
            // post code and country. The consignee block from 800 to 850 mirrors this order and
            // uses the same widths.
            GridViewAdapter.AddColumn(Resources.ConsignorIDColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorTid), 120)
                          .DefaultPosition(740)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorName), 120)
                          .DefaultPosition(750)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorStreetColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorStreet), 120)
                          .DefaultPosition(760)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorCityColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorCity), 120)
                          .DefaultPosition(770)
                          .CreateColumn();

            // The post code caption resource is shared. The consignee post code column at 840 uses
            // the same PostCodeColumnCaption, so the two columns are told apart by their position
            // and the columns beside them.
            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorPostCode), 80)
                          .DefaultPosition(780)
                          .CreateColumn();

            // The country code column is only 40 wide. CountryCodeColumnCaption is used again for
            // the consignee country at 850.
            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsignorCountry), 40)
                          .DefaultPosition(790)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeIdColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneeTid), 120)
                          .DefaultPosition(800)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneeName), 120)
                          .DefaultPosition(810)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeStreetColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneeStreet), 120)
                          .DefaultPosition(820)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeCityColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneeCity), 120)
                          .DefaultPosition(830)
                          .CreateColumn();

            // Has the same caption as the consignor post code column but is bound to
            // ConsigneePostCode.
            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneePostCode), 80)
                          .DefaultPosition(840)
                          .CreateColumn();

            // Has the same caption and width of 40 as the consignor country column but is bound to
            // ConsigneeCountry.
            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.ConsigneeCountry), 40)
                          .DefaultPosition(850)
                          .CreateColumn();

            // Five AiStatement code and text pairs follow, at positions 860 to 950. Each code
            // column is 50 wide and each text column is 325 wide. The first pair's captions and
            // members have no suffix, and pairs two to five add the suffixes 2 to 5.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementCode), 50)
                          .DefaultPosition(860)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementText), 325)
                          .DefaultPosition(870)
                          .CreateColumn();

            // The second pair binds AiStatementCode2 and AiStatementText2, using the captions with
            // the matching 2 suffix.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementCode2), 50)
                          .DefaultPosition(880)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementText2), 325)
                          .DefaultPosition(890)
                          .CreateColumn();

            // The third pair binds AiStatementCode3 and AiStatementText3, using the captions with
            // the 3 suffix.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementCode3), 50)
                          .DefaultPosition(900)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementText3), 325)
                          .DefaultPosition(910)
                          .CreateColumn();

            // The fourth pair binds AiStatementCode4 and AiStatementText4, using the captions with
            // the 4 suffix.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementCode4), 50)
                          .DefaultPosition(920)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementText4), 325)
                          .DefaultPosition(930)
                          .CreateColumn();

            // The fifth pair binds AiStatementCode5 and AiStatementText5, using the captions with
            // the 5 suffix.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementCode5), 50)
                          .DefaultPosition(940)
                          .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, Utilities.GetMemberName<IWorksheetReportRow>(x => x.AiStatementText5), 325)
                          .DefaultPosition(950)
                          .CreateColumn();

            // The two customer-defined columns are 325 wide, the same as the statement text
            // columns. At positions 960 and 970 they come last, and any column added after them
            // needs a position above 970.
            GridViewAdapter.AddColumn(Resources.CustomerDefined1ColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.CustomerDefined1), 325)
                          .DefaultPosition(960)
                          .CreateColumn();

            // CustomerDefined2 closes the column list. Its position of 970 is the highest in the
            // method.
            GridViewAdapter.AddColumn(Resources.CustomerDefined2ColumnCaption, Utilities.GetMemberName<IWorksheetReportRow>(x => x.CustomerDefined2), 325)
                          .DefaultPosition(970)
                          .CreateColumn();
        }

        /// <summary>
        /// Configurations the settings for the grid.
        /// It is called before the col columns are added so that settings which affect the latter can operate properly.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Every Allow… option on the adapter is set to false here. Users cannot customise,
            // filter, sort, group, export, or select cells or several rows, and the down arrow
            // adds no new row. These values are set before any column exists.
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowExport = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowFocusedCellSelection = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.AllowSort = false;
            // Best-fit options and the record indicator are switched off as well, so the widths
            // given in ConfigureColumns are the ones shown.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is set true, so no cell can be edited, alongside AllowNewRowOnDownArrow set
            // to false.
            GridViewAdapter.ReadOnly = true;
            // The export menu is disabled as well as AllowExport being false, so both export
            // switches point the same way.
            GridViewAdapter.DisableExportMenu = true;
        }
    }
}
