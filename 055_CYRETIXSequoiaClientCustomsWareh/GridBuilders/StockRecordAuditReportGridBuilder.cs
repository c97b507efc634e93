/*
 * Defines the columns and behaviour of a read-only grid that lists stock record audit report rows.
 * The class overrides two hooks of SequoiaEntityGridBuilderBase and works only through the
 * inherited GridViewAdapter. ConfigureColumns registers sixty columns, each through a fluent chain
 * that ends in CreateColumn. ConfigureGridSettings sets selection, editing, sorting, customisation
 * and context menu options. Most columns bind to an IAuditReportRow member whose name is taken
 * from a lambda, while two use literal field names paired with converter objects.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    using System;
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;


    using DevExpress.Utils;

    /// <summary>
    /// Declares no fields and no constructor; both overrides write only to GridViewAdapter, which
    /// comes from the base class, so all configured state lives on that adapter.
    /// </summary>
    public class StockRecordAuditReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Registers every column in one pass. Each call passes a resource caption, a field name
        /// and a width, then sets default visibility and default position before CreateColumn.
        /// Positions run from 10 to 600 in steps of 10, in the same order as the calls, so source
        /// order and default display order match. The gaps of ten leave room to slot a new column
        /// between two existing ones without renumbering the rest. All sixty columns are set
        /// visible by default.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Field names come from lambdas over IAuditReportRow passed to Utilities.GetMemberName
            // instead of from literal strings. Removing or renaming a row property therefore makes
            // this file fail to compile, rather than leaving a column bound to a name that no
            // longer exists.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportStockNumberColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.StockHeaderNumber), 100)
                .DefaultVisible(true)
                .DefaultPosition(10)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportStockLotNumberColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.StockLotNumber), 100)
                .DefaultVisible(true)
                .DefaultPosition(20)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportProductCodeColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ProductCode), 150)
                .DefaultVisible(true)
                .DefaultPosition(30)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportSkuColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Sku), 120)
                .DefaultVisible(true)
                .DefaultPosition(40)
                .CreateColumn();

            // Widths differ per column. The widest go to free-text fields: 335 for serial number,
            // purchase order and invoice number, and 450 for goods description. Short codes such
            // as currency get as little as 50.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportSerialNumberColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.SerialNumber), 335)
                .DefaultVisible(true)
                .DefaultPosition(50)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportGoodsDescriptionColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.GoodsDescription),
                450)
                .DefaultVisible(true)
                .DefaultPosition(60)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportPurchaseOrderColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.PurchaseOrder), 335)
                .DefaultVisible(true)
                .DefaultPosition(70)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportInvoiceNumberColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.InvoiceNumber), 335)
                .DefaultVisible(true)
                .DefaultPosition(80)
                .CreateColumn();

            // This is the only column with a mask: CYRETIXMaskType.DateTime with the "g" pattern
            // is applied to IntoWarehouseDateTime. Every other bound column is added without Mask,
            // so its values are shown without one.
            this.GridViewAdapter.AddColumn(
                    Resources.AuditReportIntoWarehouseDateColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.IntoWarehouseDateTime), 120)
                .DefaultVisible(true)
                .DefaultPosition(90)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportOwnerColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Owner), 180)
                .DefaultVisible(true)
                .DefaultPosition(100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportWarehouseSiteColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.WarehouseSite), 100)
                .DefaultVisible(true)
                .DefaultPosition(110)
                .CreateColumn();

            // Quantity, value, net mass and gross mass each appear as an into-warehouse column
            // followed directly by a remaining column, at positions 120 to 190, so each pair of
            // figures sits side by side.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportQuantityIntoWarehouseColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.QuantityIntoWarehouse), 90)
                .DefaultVisible(true)
                .DefaultPosition(120)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportQuantityRemainingColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.QuantityRemaining), 90)
                .DefaultVisible(true)
                .DefaultPosition(130)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValueIntoWarehouseColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ValueIntoWarehouse), 90)
                .DefaultVisible(true)
                .DefaultPosition(140)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValueRemainingColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ValueRemaining), 110)
                .DefaultVisible(true)
                .DefaultPosition(150)
                .CreateColumn();

            // The into-warehouse masses bind to ItemNetMass and ItemGrossMass, and the remaining
            // masses bind to ItemNetMassRemaining and ItemGrossMassRemaining. The removal masses
            // further down bind to NetMass and GrossMass instead, so keep these names apart when
            // moving columns.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportNetMassIntoWarehouseColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ItemNetMass), 110)
                .DefaultVisible(true)
                .DefaultPosition(160)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportNetMassRemainingColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ItemNetMassRemaining), 140)
                .DefaultVisible(true)
                .DefaultPosition(170)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportGrossMassIntoWarehouseColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ItemGrossMass), 135)
                .DefaultVisible(true)
                .DefaultPosition(180)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportGrossMassRemainingColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ItemGrossMassRemaining), 150)
                .DefaultVisible(true)
                .DefaultPosition(190)
                .CreateColumn();

            // Currency gets the smallest width in the grid, 50, and sits just before unit price at
            // 210.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportCurrencyColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Currency), 50)
                .DefaultVisible(true)
                .DefaultPosition(200)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportUnitPriceColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.UnitPrice), 70)
                .DefaultVisible(true)
                .DefaultPosition(210)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDispatchCountryColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DispatchCountryCode), 70)
                .DefaultVisible(true)
                .DefaultPosition(220)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportCommodityCodeColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.CommodityCode), 120)
                .DefaultVisible(true)
                .DefaultPosition(230)
                .CreateColumn();

            // The additional commodity code is a separate member from CommodityCode at 230, so the
            // two codes appear as adjacent columns.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportCommodityAdditionalCodeColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.CommodityAdditionalCode),
                130)
                .DefaultVisible(true)
                .DefaultPosition(240)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportOriginCountryColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.OriginCountryCode), 100)
                .DefaultVisible(true)
                .DefaultPosition(250)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportPreferenceColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.PreferenceCode), 100)
                .DefaultVisible(true)
                .DefaultPosition(260)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportQuotaColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.QuotaOrderNumber), 120)
                .DefaultVisible(true)
                .DefaultPosition(270)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValuationMethodColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ValuationMethod), 90)
                .DefaultVisible(true)
                .DefaultPosition(280)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportThirdQuantityColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ItemThirdQuantity), 90)
                .DefaultVisible(true)
                .DefaultPosition(290)
                .CreateColumn();

            // The valuation adjustment code and its percentage are two columns, at 300 and 310.
            // They follow valuation method and third quantity.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValuationAdjustmentColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.ValuationAdjustmentCode),
                115)
                .DefaultVisible(true)
                .DefaultPosition(300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValuationAdjustmentPercentageColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.ValuationAdjustmentPercentage),
                100)
                .DefaultVisible(true)
                .DefaultPosition(310)
                .CreateColumn();

            // Bound to VatRateCode under the Box 47 caption. The VatRate column at position 540
            // binds a different member, so the two are not duplicates.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportVatRateBox47ColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.VatRateCode),
                95)
                .DefaultVisible(true)
                .DefaultPosition(320)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportCustomerReferenceColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.CustomerReference),
                200)
                .DefaultVisible(true)
                .DefaultPosition(330)
                .CreateColumn();

            // Duty status at 340 closes the stock-level columns; everything from 350 to 430
            // describes the removal.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDutyStatusColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DutyStatus), 80)
                .DefaultVisible(true)
                .DefaultPosition(340)
                .CreateColumn();

            // One of two unbound columns. Its field name is the literal "UnboundRemovalDate"
            // rather than a member name taken from IAuditReportRow. A new
            // StockRecordAuditRecordReportRemovalDateTimeDataConverter instance is attached
            // through UnboundConverter. Because the name is a plain string, the compiler does not
            // check it, unlike the lambda-based names.
            this.GridViewAdapter.AddColumn(Resources.AuditReportRemovalDateColumnCaption, "UnboundRemovalDate", 100)
                .DefaultVisible(true)
                .DefaultPosition(350)
                .UnboundConverter(new StockRecordAuditRecordReportRemovalDateTimeDataConverter())
                .CreateColumn();

            // The removal columns follow in this order: date, reference, quantity, value, net and
            // gross mass, CPC code, customer, and destination.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalReferenceColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.StockRemovalReference),
                200)
                .DefaultVisible(true)
                .DefaultPosition(360)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalQuantityColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.RemovalQuantity), 90)
                .DefaultVisible(true)
                .DefaultPosition(370)
                .CreateColumn();
            // The removal value caption binds to the member named Value, not to a Removal-prefixed
            // one. ValueIntoWarehouse and ValueRemaining at 140 and 150 are the separate
            // stock-level figures.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalValueColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Value), 90)
                .DefaultVisible(true)
                .DefaultPosition(380)
                .CreateColumn();

            // NetMass and GrossMass here are the removal masses, distinct from the Item-prefixed
            // stock masses at 160 to 190.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalNetMassColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.NetMass), 110)
                .DefaultVisible(true)
                .DefaultPosition(390)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalGrossMassColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.GrossMass), 125)
                .DefaultVisible(true)
                .DefaultPosition(400)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalCpcColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.RemovalCpcCode), 110)
                .DefaultVisible(true)
                .DefaultPosition(410)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportRemovalCustomerColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.RemovalCustomer), 200)
                .DefaultVisible(true)
                .DefaultPosition(420)
                .CreateColumn();
            // The destination country column binds StockRemovalDestinationCode, whereas the
            // dispatch and origin columns bind DispatchCountryCode and OriginCountryCode.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDestinationCountryColumnCaption,
                Utilities.GetMemberName((IAuditReportRow x) => x.StockRemovalDestinationCode),
                100)
                .DefaultVisible(true)
                .DefaultPosition(430)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportEntryDetailsColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.EntryDetails), 100)
                .DefaultVisible(true)
                .DefaultPosition(440)
                .CreateColumn();

            // Declaration UCR and its part number are adjacent columns, at 450 and 460. They
            // follow entry details at 440.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDeclarationUcrColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DeclarationUcr), 240)
                .DefaultVisible(true)
                .DefaultPosition(450)
                .CreateColumn();
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDeclarationUcrPartColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DeclarationUcrPartNumber), 95)
                .DefaultVisible(true)
                .DefaultPosition(460)
                .CreateColumn();

            // The second unbound column, built like the removal date column at 350: a literal
            // field name, a fresh converter instance passed through UnboundConverter, and no
            // compile-time link to IAuditReportRow.
            this.GridViewAdapter.AddColumn(Resources.AuditReportInvoiceExchangeRateColumnCaption, "UnboundInvoiceExchangeRate", 70)
                   .DefaultVisible(true)
                   .DefaultPosition(470)
                   .UnboundConverter(new StockRecordAuditReportInvoiceExchangeRateConverter())
                   .CreateColumn();

            // The monetary declaration figures run from 480 to 550 in this order: customs value,
            // licence value, value for VAT, duty, duty rate, VAT, VAT rate and other revenue.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportCustomsValueColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.CustomsValue), 90)
                .DefaultVisible(true)
                .DefaultPosition(480)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportLicenceValueColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.LicenseValue), 90)
                .DefaultVisible(true)
                .DefaultPosition(490)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportValueForVatColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.ValueForVat), 90)
                .DefaultVisible(true)
                .DefaultPosition(500)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDutyColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Duty), 70)
                .DefaultVisible(true)
                .DefaultPosition(510)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportDutyRateColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DutyRate), 70)
                .DefaultVisible(true)
                .DefaultPosition(520)
                .CreateColumn();

            // VAT at 530 and VAT rate at 540 are separate members, as are duty at 510 and duty
            // rate at 520.
            this.GridViewAdapter.AddColumn(Resources.AuditReportVatColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Vat), 70)
                .DefaultVisible(true)
                .DefaultPosition(530)
                .CreateColumn();
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportVatRateColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.VatRate), 90)
                .DefaultVisible(true)
                .DefaultPosition(540)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportOtherRevenueColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.OtherRevenue), 70)
                .DefaultVisible(true)
                .DefaultPosition(550)
                .CreateColumn();


            // DeclarationItemNumber gets width 60, the narrowest column after currency.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportItemNumberColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.DeclarationItemNumber), 60)
                .DefaultVisible(true)
                .DefaultPosition(560)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportTraderReferenceColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.TraderReference), 120)
                .DefaultVisible(true)
                .DefaultPosition(570)
                .CreateColumn();

            // The first and second deferment numbers are separate members, shown as consecutive
            // columns at 580 and 590.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportFirstDefermentColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.FirstDefermentNumber), 120)
                .DefaultVisible(true)
                .DefaultPosition(580)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.AuditReportSecondDefermentColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.SecondDefermentNumber), 120)
                .DefaultVisible(true)
                .DefaultPosition(590)
                .CreateColumn();

            // Warehouse is a separate member from WarehouseSite at position 110, and both are
            // shown. Position 600 is the last default slot, so a column added after it would take
            // 610.
            this.GridViewAdapter.AddColumn(
                Resources.AuditReportWarehouseColumnCaption, Utilities.GetMemberName((IAuditReportRow x) => x.Warehouse), 100)
                .DefaultVisible(true)
                .DefaultPosition(600)
                .CreateColumn();

        }

        /// <summary>
        /// Sets grid-wide behaviour through the same adapter that ConfigureColumns uses. The grid
        /// is read-only and allows only one selected row at a time. Users can still sort and
        /// customise columns, and that customisation is saved. Best-fit options are turned off and
        /// the border is hidden.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            // Setting ReadOnly to true matches the report nature of the rows. None of the columns
            // above configures an editor, and the two unbound columns take their content from
            // converters.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is identified by a URI string rather than by an object. A typo in
            // this string is not caught by the compiler.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://customsWarehousingAuditReportContextMenu";

            // Column customisation and its saving are enabled together. This means the
            // DefaultVisible and DefaultPosition values in ConfigureColumns serve only as the
            // starting layout that these options let users change.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
        }

        #endregion

    }
}
