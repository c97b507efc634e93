/*
 * Builds the column layout and the interaction settings for a grid of IDeclarationReport rows by
 * overriding two hooks of SequoiaEntityGridBuilderBase. ConfigureColumns registers each column
 * through the shared GridViewAdapter. Each column gets a caption, a field name and a number, then
 * a DefaultPosition, and in some cases a date Mask or an UnboundConverter, with CreateColumn
 * closing the chain. Most columns bind straight to a property whose name is taken from a lambda.
 * The rest use a fixed text field name and hand the real property, or nothing, to a converter that
 * produces the cell. ConfigureGridSettings then sets the adapter's flags so that, among the Allow
 * flags, only column customisation is on and the grid is read-only.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// Implements a custom grid builder for the declaration report grid.
    /// </summary>
    public class DeclarationReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Columns are declared in the same order as their DefaultPosition values, which rise
        /// strictly from 10 to 970 with gaps of 10 in most places. To add a column, pick an unused
        /// number between its neighbours, as TaxPointDate does with 175 between 170 and 180. Then
        /// insert the call at the matching place so the code order keeps following the position
        /// order.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Every call passes the caption, the field name and a number, and every call ends with
            // CreateColumn. The field name is produced from a lambda over IDeclarationReport, not
            // typed as text. Renaming or removing that property therefore makes this line fail to
            // compile instead of leaving a column pointing at a stale name.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderJobReferenceCaption, Utilities.GetMemberName((IDeclarationReport x) => x.JobReference), 150).DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTypeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Type), 60).DefaultPosition(20).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderModeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Mode), 60).DefaultPosition(30).CreateColumn();
            // DeclarationCreatedOn is a date-like column without a Mask call. Only the four
            // columns at 170, 175, 910 and 930 get the "g" DateTime mask.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderCreatedCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarationCreatedOn), 120).DefaultPosition(40).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderOriginCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Origin), 75).DefaultPosition(50).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDestinationCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Destination), 75).DefaultPosition(60).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderPackagesCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Packages), 80).DefaultPosition(70).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderGrossWeightCaption, Utilities.GetMemberName((IDeclarationReport x) => x.GrossWeight), 100).DefaultPosition(80).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderShipperCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Shipper), 150).DefaultPosition(90).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderConsigneeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Consignee), 150).DefaultPosition(100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderMasterColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Master), 120).DefaultPosition(110).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderHouseColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.House), 120).DefaultPosition(120).CreateColumn();
            // SplitReference gets 40, the smallest number passed in this method. The largest is
            // 250, used by the converter columns for AI statements, produced documents, previous
            // documents and tax lines.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderSplitColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.SplitReference), 40).DefaultPosition(130).CreateColumn();
            // No column uses position 140, so the sequence goes from 130 on the line above to 150
            // here. That slot, like 850 and 860 further down, is free for a new column.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderEntryTypeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.EntryType), 75).DefaultPosition(150).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderEntryReferenceCaption, Utilities.GetMemberName((IDeclarationReport x) => x.EntryReference), 170).DefaultPosition(160).CreateColumn();
            // Mask takes CYRETIXMaskType.DateTime and "g". In the .NET standard date formats, "g"
            // is the general pattern of short date plus short time. The same pair is repeated for
            // TaxPointDate, ModifiedOn and CreatedOn, so a change of display format has to be made
            // in all four places.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderAcceptanceDateTimeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.AcceptanceTime), 120).DefaultPosition(170).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            // TaxPointDate sits at 175, between acceptance time at 170 and route of entry at 180,
            // so it could be added without renumbering its neighbours.
            GridViewAdapter.AddColumn(Resources.TaxpointDateColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TaxPointDate), 120).DefaultPosition(175).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderRouteOfEntryCaption, Utilities.GetMemberName((IDeclarationReport x) => x.EntryRoute), 75).DefaultPosition(180).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDeclarationTypeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarationType), 100).DefaultPosition(190).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTraderReferenceCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TraderReference), 150).DefaultPosition(200).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderConsignorEoriCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ConsignorEori), 150).DefaultPosition(210).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderConsignorNameCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ConsignorName), 150).DefaultPosition(220).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderConsigneeEoriCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ConsigneeEori), 150).DefaultPosition(230).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderConsigneeNameCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ConsigneeName), 150).DefaultPosition(240).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDeclarantEoriCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarantEori), 150).DefaultPosition(250).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDeclarantNameCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarantName), 150).DefaultPosition(260).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderRepresentationCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarationRepresentation), 120).DefaultPosition(270).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDispatchCountryCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DispatchCountryCode), 120).DefaultPosition(280).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDestinationCountryCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DestinationCountryCode), 120).DefaultPosition(290).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInvoiceCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.InvoiceAmountCurrency), 120).DefaultPosition(300).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInvoiceTotalCaption, Utilities.GetMemberName((IDeclarationReport x) => x.InvoiceAmount), 120).DefaultPosition(310).CreateColumn();
            // This is the unbound pattern. The second argument is a fixed text name, not one taken
            // from a lambda, and the real property name, InvoiceExchangeRate, is given to
            // DecimalToStringDataConverter instead. The freight, discount, insurance, other
            // charges and VAT adjustment exchange rates below repeat this with their own distinct
            // field names. The invoice rate is placed at 315, after the invoice total at 310.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInvoiceExchangeRateCaption, "UnboundInvoiceExchangeRateColumn", 120).DefaultPosition(315).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.InvoiceExchangeRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTransportModeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TransportMode), 120).DefaultPosition(320).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInlandTransportModeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.InlandTransportMode), 120).DefaultPosition(330).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderGoodsLocationColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.GoodsLocation), 120).DefaultPosition(335).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderExitOfficeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ExitOfficeCode), 120).DefaultPosition(340).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDucrCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarationUcr), 200).DefaultPosition(350).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDucrPartCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DeclarationUcrPartNumber), 100).DefaultPosition(360).CreateColumn();
            // MasterUcr and WarehouseId take 361 and 362, between the DUCR part number at 360 and
            // the first deferment number at 370.
            GridViewAdapter.AddColumn(Resources.MasterUcrColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.MasterUcr), 200).DefaultPosition(361).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderCaption, Utilities.GetMemberName((IDeclarationReport x) => x.WarehouseId), 200).DefaultPosition(362).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderFirstDanCaption, Utilities.GetMemberName((IDeclarationReport x) => x.FirstDefermentNumber), 100).DefaultPosition(370).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderSecondDanCaption, Utilities.GetMemberName((IDeclarationReport x) => x.SecondDefermentNumber), 100).DefaultPosition(380).CreateColumn();
            // This is the header copy of the AI statements column, built with true and a field
            // name containing Header. Its twin at 754 passes false and uses a field name
            // containing Item. Both use the literal caption "AI Statements [44]", so the two field
            // names are the only thing in this file that tells the two columns apart.
            GridViewAdapter.AddColumn("AI Statements [44]", "DeclarationReportHeaderAiStatementUnboundColumn", 250).DefaultPosition(384).UnboundConverter(new DeclarationReportAiStatementConverter(true)).CreateColumn();
            // This follows the same header and item split as the AI statements column: true here
            // with a Header field name, and false at 756 with an Item field name, under the
            // identical literal caption "Produced Documents [44]".
            GridViewAdapter.AddColumn("Produced Documents [44]", "DeclarationReportHeaderDocumentUnboundColumn", 250).DefaultPosition(386).UnboundConverter(new DeclarationReportDocumentConverter(true)).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderLoadingAirportCaption, Utilities.GetMemberName((IDeclarationReport x) => x.AirportOfLoadingCode), 150).DefaultPosition(390).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderAirTransportCostsCaption, Utilities.GetMemberName((IDeclarationReport x) => x.AirTransportCosts), 120).DefaultPosition(400).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderFreightChargesCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.FreightChargeCurrency), 110).DefaultPosition(410).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderFreightChargesCaption, Utilities.GetMemberName((IDeclarationReport x) => x.FreightChargeAmount), 120).DefaultPosition(420).CreateColumn();
            // The freight charges form a currency, amount and exchange rate triple at 410, 420 and
            // 430. The discount group (450 to 470), insurance (490 to 510), other charges (520 to
            // 540) and VAT adjustment (550 to 570) repeat that shape. In each group only the
            // exchange rate goes through DecimalToStringDataConverter; the currency and amount
            // bind directly.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderFreightChargesExchangeRateCaption, "UnboundFreightChargesExchangeRateColumn", 110).DefaultPosition(430).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.FreightChargeExchangeRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderFreightApportionmentCaption, Utilities.GetMemberName((IDeclarationReport x) => x.FreightApportionmentCode), 120).DefaultPosition(440).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuildeDiscountCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DiscountCurrency), 110).DefaultPosition(450).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDiscountAmountCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DiscountAmount), 120).DefaultPosition(460).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDiscountExchangeRateCaption, "UnboundDiscountExchangeRateColumn", 120).DefaultPosition(470).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.DiscountExchangeRate))).CreateColumn();
            // DiscountPercent is added to the discount group at 480 and binds directly with no
            // converter, unlike the discount exchange rate just before it.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDiscountPercentCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DiscountPercent), 150).DefaultPosition(480).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInsuranceCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.InsuranceCurrency), 150).DefaultPosition(490).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInsuranceAmountCaption, Utilities.GetMemberName((IDeclarationReport x) => x.InsuranceAmount), 120).DefaultPosition(500).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderInsuranceExchangeRateCaption, "UnboundInsuranceExchangeRateColumn", 120).DefaultPosition(510).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.InsuranceExchangeRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderOtherCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.OtherChargesDeductionsCurrency), 110).DefaultPosition(520).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderOtherAmountCaption, Utilities.GetMemberName((IDeclarationReport x) => x.OtherChargesDeductionsAmount), 120).DefaultPosition(530).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderOtherExchangeRateCaption, "UnboundOtherExchangeRateColumn", 120).DefaultPosition(540).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.OtherChargesExchangeRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderVatAdjustmentCurrencyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.VatValueAdjustmentCurrency), 120).DefaultPosition(550).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderVatAdjustmentAmountCaption, Utilities.GetMemberName((IDeclarationReport x) => x.VatValueAdjustmentAmount), 120).DefaultPosition(560).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderVatAdjustmentExchangeRateCaption, "UnboundVatAdjustmentExchangeRateColumn", 120).DefaultPosition(570).UnboundConverter(new DecimalToStringDataConverter(Utilities.GetMemberName((IDeclarationReport x) => x.VatAdjustmentExchangeRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalCustomsValueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalCustomsValue), 120).DefaultPosition(580).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalVatValueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalVatValue), 120).DefaultPosition(590).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalDutyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalDuty), 120).DefaultPosition(600).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalVatCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalVat), 120).DefaultPosition(610).CreateColumn();
            // The property name TotalDeferedRevenue is used exactly as IDeclarationReport spells
            // it, because the lambda must name an existing member.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalDeferredCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalDeferedRevenue), 120).DefaultPosition(620).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTotalImmediateCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TotalImmediateRevenue), 120).DefaultPosition(630).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderRevenuePayableCaption, Utilities.GetMemberName((IDeclarationReport x) => x.RevenuePayable), 120).DefaultPosition(640).CreateColumn();
            // DutyPaid, VatPaid and OtherRevenuePaid take 643, 645 and 647, placed between revenue
            // payable at 640 and item number at 650. They use resource keys whose names differ in
            // style from the DeclarationReportGridBuilder keys around them.
            GridViewAdapter.AddColumn(Resources.TotalDutyPaidItemReportColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.DutyPaid), 120).DefaultPosition(643).CreateColumn();
            GridViewAdapter.AddColumn(Resources.TotalVatPaidItemReportColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.VatPaid), 120).DefaultPosition(645).CreateColumn();
            GridViewAdapter.AddColumn(Resources.TotalOtherRevenuePaidItemReportColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.OtherRevenuePaid), 120).DefaultPosition(647).CreateColumn();
            // From ItemNumber at 650 onward, most of the bound properties carry item names, for
            // example ItemPrice, ItemCustomsValue and ItemVatRate. This matches the Item-named
            // unbound twins placed at 754 and 756.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemNumberCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemNumber), 120).DefaultPosition(650).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderCommodityCodeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.TaricCommodityCode), 120).DefaultPosition(660).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderAdditionalCode1Caption, Utilities.GetMemberName((IDeclarationReport x) => x.AdditionalCode), 120).DefaultPosition(670).CreateColumn();
            // AdditionalCode2 is placed at 675, between the first additional code at 670 and the
            // description at 680.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderAdditionalCode2Caption, Utilities.GetMemberName((IDeclarationReport x) => x.AdditionalCode2), 120).DefaultPosition(675).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderDescriptionCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Description), 150).DefaultPosition(680).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderPreferenceCodeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.PreferenceCode), 100).DefaultPosition(690).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderOriginCountryCaption, Utilities.GetMemberName((IDeclarationReport x) => x.OriginCountryCode), 120).DefaultPosition(700).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderCustomsProcedureCodeCaption, Utilities.GetMemberName((IDeclarationReport x) => x.CustomsProcedureCode), 100).DefaultPosition(710).CreateColumn();
            // NetMass is shown through an unbound column using RoundDecimalValueDataConverter with
            // 3 as its first argument. The duty rate at 810 and the VAT rate at 830 use the same
            // converter with 2, so those three columns differ in that argument alone.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderNetMassCaption, "UnboundNetMassColumn", 120).DefaultPosition(720).UnboundConverter(new RoundDecimalValueDataConverter(3, Utilities.GetMemberName((IDeclarationReport x) => x.NetMass))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderQuotaCaption, Utilities.GetMemberName((IDeclarationReport x) => x.QuotaOrderNumber), 100).DefaultPosition(730).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemPriceCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemPrice), 120).DefaultPosition(740).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderThirdQuantityCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ThirdQuantity), 120).DefaultPosition(750).CreateColumn();
            // The previous documents converter is built with no arguments, unlike the AI statement
            // and produced document converters that follow at 754 and 756. This column has no
            // header copy.
            GridViewAdapter.AddColumn("Previous documents [44]", "DeclarationReportPreviousDocumentUnboundColumn", 250).DefaultPosition(752).UnboundConverter(new DeclarationReportPreviousDocumentConverter()).CreateColumn();
            // This is the item twin of the header column at 384. Passing false is the only
            // constructor difference, and the field name swaps Header for Item while the caption
            // stays the same.
            GridViewAdapter.AddColumn("AI Statements [44]", "DeclarationReportItemAiStatementUnboundColumn", 250).DefaultPosition(754).UnboundConverter(new DeclarationReportAiStatementConverter(false)).CreateColumn();
            // This is the item twin of the produced documents column at 386, with false instead of
            // true and an Item field name. A new header or item list column should follow this
            // pairing so that the field names stay distinct.
            GridViewAdapter.AddColumn("Produced Documents [44]", "DeclarationReportItemDocumentUnboundColumn", 250).DefaultPosition(756).UnboundConverter(new DeclarationReportDocumentConverter(false)).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderStatisticalValueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.StatisticalValue), 120).DefaultPosition(760).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemCustomsValueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemCustomsValue), 120).DefaultPosition(770).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemLicenceValueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemLicenseValue), 120).DefaultPosition(780).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemValueForVatCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemVat), 120).DefaultPosition(790).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemDutyCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemCustomsDuty), 120).DefaultPosition(800).CreateColumn();
            // Duty and VAT each have their amount followed by their rate: the duty amount at 800
            // and its rate at 810, then VAT payable at 820 and its rate at 830. Both rates pass 2
            // to RoundDecimalValueDataConverter.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemDutyRateCaption, "UnboundItemCustomsDutyRateColumn", 120).DefaultPosition(810).UnboundConverter(new RoundDecimalValueDataConverter(2, Utilities.GetMemberName((IDeclarationReport x) => x.ItemCustomsDutyRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemVatCaption, Utilities.GetMemberName((IDeclarationReport x) => x.VatPayable), 120).DefaultPosition(820).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemVatRateCaption, "UnboundItemVatRateColumn", 120).DefaultPosition(830).UnboundConverter(new RoundDecimalValueDataConverter(2, Utilities.GetMemberName((IDeclarationReport x) => x.ItemVatRate))).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderItemOtherRevenueCaption, Utilities.GetMemberName((IDeclarationReport x) => x.ItemOtherRevenue), 120).DefaultPosition(840).CreateColumn();
            // From here to Modified Date, the captions are literal strings, as are those of the
            // five converter columns at 384, 386 and 752 to 756. Changing their text therefore
            // means editing this file rather than Resources. Positions jump from 840 to 870 at
            // this line.
            GridViewAdapter.AddColumn("Item Dispatch Country", Utilities.GetMemberName((IDeclarationReport x) => x.ItemDispatchCountryCode), 120).DefaultPosition(870).CreateColumn();
            GridViewAdapter.AddColumn("Item Destination Country", Utilities.GetMemberName((IDeclarationReport x) => x.ItemDestinationCountryCode), 120).DefaultPosition(880).CreateColumn();
            GridViewAdapter.AddColumn("Item Origin Country [34a]", Utilities.GetMemberName((IDeclarationReport x) => x.ItemOriginCountryCode), 120).DefaultPosition(890).CreateColumn();
            // SupplementaryUnits takes 895, slotted between the item origin country at 890 and
            // Modified By at 900.
            GridViewAdapter.AddColumn("Supplementary Units", Utilities.GetMemberName((IDeclarationReport x) => x.SupplementaryUnits), 120).DefaultPosition(895).CreateColumn();
            GridViewAdapter.AddColumn("Modified By", Utilities.GetMemberName((IDeclarationReport x) => x.ModifiedBy), 120).DefaultPosition(900).CreateColumn();
            // ModifiedOn gets the same DateTime mask with "g" as the acceptance and tax point
            // columns.
            GridViewAdapter.AddColumn("Modified Date", Utilities.GetMemberName((IDeclarationReport x) => x.ModifiedOn), 120).DefaultPosition(910).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            // CreatedBy and CreatedOn go back to Resources captions. CreatedOn repeats the "g"
            // DateTime mask, making it the fourth and last masked column.
            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.CreatedBy), 120).DefaultPosition(920).CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName((IDeclarationReport x) => x.CreatedOn), 120).DefaultPosition(930).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderCustomerCaption, Utilities.GetMemberName((IDeclarationReport x) => x.CustomerName), 150).DefaultPosition(940).CreateColumn();
            // Containers and tax lines are unbound columns whose converters take no constructor
            // arguments and are not given a property name. TaxLines is set to 250, matching the
            // other list-style converter columns.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderContainersCaption, "DeclarationReportContainersUnboundColumn", 150).DefaultPosition(950).UnboundConverter(new DeclarationReportContainersConverter()).CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderTaxLinesCaption, "DeclarationReportTaxLinesUnboundColumn", 250).DefaultPosition(960).UnboundConverter(new DeclarationReportTaxLinesConverter()).CreateColumn();
            // Status closes the layout at 970, the highest DefaultPosition, with 70 as its number.
            GridViewAdapter.AddColumn(Resources.DeclarationReportGridBuilderStatusCaption, Utilities.GetMemberName((IDeclarationReport x) => x.Status), 70).DefaultPosition(970).CreateColumn();
        }
        /// <summary>
        /// Only AllowColumnCustomisation is set to true among the Allow flags here. ReadOnly and
        /// DisableExportMenu are the two other flags set to true, and ShowRecordIndicator is false.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Column customisation is enabled while AllowCustomisationSaving, two lines down, is
            // false. Both flags have to be considered together when changing what a user may
            // adjust in this grid.
            GridViewAdapter.AllowColumnCustomisation = true;
            // Column filtering and filter editing (three lines down) are both turned off. Enabling
            // filtering would mean revisiting both flags.
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            // Export is switched off in two places: AllowExport is false here and
            // DisableExportMenu is true at the end of the method. Changing export behaviour means
            // changing both.
            GridViewAdapter.AllowExport = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowFocusedCellSelection = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            // Sorting is off together with GroupBy and BestFit options, so the adapter is left
            // with no user-driven reordering or regrouping flags enabled.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly is true, alongside AllowNewRowOnDownArrow, AllowMultipleRowSelect and
            // AllowFocusedCellSelection being false, so every row and cell interaction flag set
            // here points the same way.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.DisableExportMenu = true;
        }
    }
}
