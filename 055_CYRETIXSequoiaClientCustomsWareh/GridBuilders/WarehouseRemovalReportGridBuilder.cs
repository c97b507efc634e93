/*
 * Lays out a read-only grid that summarises stock removal report items, with one column for each
 * IStockRemovalReportItem property shown, in a fixed order, at fixed widths and with display masks
 * on dates and amounts. ConfigureColumns builds the columns and ConfigureGridSettings locks the
 * grid down; both are overrides of the shared grid builder base. Users cannot sort, group, filter,
 * customise, export, select several rows or add rows, so the grid only presents the rows it is
 * given.
 */
using System;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    /// <summary>
    /// Helper Class.  Adds Columns and configurations to a GridControl used to 
    /// display summary information for a collection of IStockRemovalReportItem.
    /// </summary>
    public class WarehouseRemovalReportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Adds the columns configured for IStockRemovalReportItem.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each column is built as a chain: caption resource, bound member name taken from a
            // lambda so a property rename is caught at compile time, width, position key, optional
            // mask, then CreateColumn. Position keys start at 0 and rise in steps of 10, which
            // leaves gaps for columns added between them later.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportRemovalReferenceCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.RemovalReference), 90).DefaultPosition(0).CreateColumn();
            // The 'g' format is the .NET general short date plus short time, so the removal and
            // into-warehouse timestamps show the time of day and get width 120, against 80 for the
            // date-only entry date column.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportRemovalDateCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.RemovalDate), 120).DefaultPosition(10).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportIntoWarehouseDateCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.IntoWarehouseDate), 120).DefaultPosition(20).Mask(CYRETIXMaskType.DateTime, "g").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportIntoWarehouseJobReferenceCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.IntoWarehouseJobReference), 180).DefaultPosition(30).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportOwnerCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Owner), 200).DefaultPosition(40).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportCustomerReferenceCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.CustomerReference), 100).DefaultPosition(50).CreateColumn();
            // Removal quantity has no mask, so it shows with the grid's default formatting for its
            // value rather than a fixed number of decimals.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportRemovalQuantityCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.RemovalQuantity), 100).DefaultPosition(60).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDepositorCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Depositor), 200).DefaultPosition(70).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportIdCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.WarehouseAuthorisation), 100).DefaultPosition(80).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportWarehouseSiteCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.WarehouseSite), 100).DefaultPosition(90).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportProductCodeCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.ProductCode), 200).DefaultPosition(100).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportSerialNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.SerialNumber), 100).DefaultPosition(110).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportSkuCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Sku), 100).DefaultPosition(120).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportStockLotNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.StockLotNumber), 100).DefaultPosition(130).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportStockNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.StockNumber), 100).DefaultPosition(140).CreateColumn();
            // C# has no octal literals, so widths written with a leading zero such as 040 or 085
            // are plain decimal 40 and 85.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportEpuCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Epu), 040).DefaultPosition(150).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportEntryNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.EntryNumber), 085).DefaultPosition(160).CreateColumn();
            // Entry date uses the 'd' short date format with no time part, unlike the two
            // timestamps above, which matches its narrower width.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportEntryDateCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.EntryDate), 080).DefaultPosition(170).Mask(CYRETIXMaskType.DateTime, "d").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDeclarationStatusCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.DeclarationStatus), 200).DefaultPosition(180).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDeclarationUcrCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.DeclarationUcr), 200).DefaultPosition(190).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDeclarationUcrPartCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.DeclarationUcrPart), 070).DefaultPosition(200).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportMovementReferenceNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.MovementReferenceNumber), 120).DefaultPosition(210).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDescriptionCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Description), 280).DefaultPosition(220).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportInvoiceNumberCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.InvoiceNumber), 100).DefaultPosition(230).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportPurchaseOrderCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.PurchaseOrder), 100).DefaultPosition(240).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportCustomsProcedureCodeCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.CustomsProcedureCode), 060).DefaultPosition(250).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportCommodityCodeCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.CommodityCode), 100).DefaultPosition(260).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportOriginCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Origin), 050).DefaultPosition(270).CreateColumn();
            // Destination takes key 275, between Origin at 270 and Preference at 280, so it sits
            // beside Origin without renumbering the columns after it.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDestinationColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.DestinationCountry), 080).DefaultPosition(275).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportPreferenceCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Preference), 070).DefaultPosition(280).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportStockCurrencyCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.StockCurrency), 060).DefaultPosition(290).CreateColumn();
            // 'N2' shows two decimals with group separators, so a stock value of 1234.5 displays
            // as 1,234.50 under an English culture.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportStockValueCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.StockValue), 100).DefaultPosition(300).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
            // The sale-in-warehouse and customs value columns use keys 303, 306, 308 and 309,
            // placing them between stock value at 300 and VAT rate at 310; the currency column
            // carries no mask while the three value columns use N2.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportSaleInWarehouseCurrencyColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.SaleInWarehouseCurrency), 120).DefaultPosition(303).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportSaleInWarehouseValueColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.SaleInWarehouseValue), 120).DefaultPosition(306).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportTotalCustomsValueColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.TotalCustomsValue), 120).DefaultPosition(308).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDeclaredValueInGbpColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.DeclaredValueInGbp), 120).DefaultPosition(309).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
            // VAT rate shows one decimal through 'N1', so a rate of 20 displays as 20.0, while the
            // duty and VAT amounts below keep two decimals.
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportVatRateCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.VatRate), 060).DefaultPosition(310).Mask(CYRETIXMaskType.Numeric, "N1").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportDutyCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Duty), 080).DefaultPosition(320).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseRemovalReportVatCaption, CYRETIX.Common.Utilities.GetMemberName<IStockRemovalReportItem>(x => x.Vat), 080).DefaultPosition(330).Mask(CYRETIXMaskType.Numeric, "N2").CreateColumn();
        }
        /// <summary>
        /// Configures the grid for the warehouse removal report.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Every interactive feature is turned off and ReadOnly is set; with sort and grouping
            // off, rows keep the order in which they are supplied.
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            // Turning off customisation saving as well as column customisation means no stored
            // layout can replace the widths and positions set in ConfigureColumns.
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowExport = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowFocusedCellSelection = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            // New-row-on-down-arrow is off here, unlike the editable statement grid, since a
            // read-only report takes no new rows.
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.DisableExportMenu = false;

        }
    }
}
