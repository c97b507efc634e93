/*
 * Sets up the editable grid of CdsWorksheetRowViewObject rows. Each column is bound to a row
 * property by a lambda through Utilities.GetMemberName and given a width and a DefaultPosition.
 * Most columns also get a regex mask that limits what text a cell accepts. The line-number column
 * is the only read-only one and is locked at the left edge. ConfigureGridSettings then makes the
 * grid editable, allows one selected row at a time, attaches a context menu by URI and lets the
 * down arrow add a new row.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    public class CdsExportWorksheetEditorGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // LineNumber cannot be edited, and locking it to the left keeps it in view while the
            // wider columns scroll sideways.
            GridViewAdapter.AddColumn(Resources.LineCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.LineNumber), 60)
                .DefaultPosition(100)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            // ^.{0,20}$ accepts any text from empty up to 20 characters. A 21-character order
            // number is rejected. The same pattern with other bounds is used for the other
            // free-text columns.
            GridViewAdapter.AddColumn(Resources.OrderNumberCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.OrderNumber),
                                      100)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,20}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProductCodeCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.ProductCode),
                                      120)
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,30}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SkuCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.Sku),
                                      120)
                .DefaultPosition(400)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,30}$")
                .CreateColumn();

            // Position 410 places serial number between Sku at 400 and purchase order at 500.
            GridViewAdapter.AddColumn(
                Resources.WorksheetRowDeclarationImportGridBuilderSerialNumberColumnCaption,
                Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.SerialNumber),
                120)
                .DefaultPosition(410)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,20}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PurchaseOrderCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.PurchaseOrder),
                                      100)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,20}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.InvoiceNumberCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.InvoiceNumber),
                                      100)
                .DefaultPosition(600)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,20}$")
                .CreateColumn();

            // Goods description allows up to 512 characters, the longest free-text limit in this
            // grid.
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.GoodsDescription),
                                      200)
                .DefaultPosition(700)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,512}$")
                .CreateColumn();

            // ^[0-9]{8}$ demands exactly eight digits. "1234567" (seven digits) fails, and so does
            // an empty cell, unlike the length-bound text masks.
            GridViewAdapter.AddColumn(Resources.CusCodeCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.CusCode),
                                      70)
                .DefaultPosition(750)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{8}$")
                .CreateColumn();

            // Exactly two upper-case letters are accepted: "AB" passes, while "ab" or "ABC" fail.
            // The dispatch and destination country columns below use the same pattern.
            GridViewAdapter.AddColumn(Resources.CountryOfOriginCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.OriginCountry),
                                      100)
                .DefaultPosition(760)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{2}$")
                .CreateColumn();


            // The alternatives allow a plain integer of up to 16 digits, or a decimal with 1 to 6
            // fractional digits. The integer part shrinks so that the total stays at 16 digits.
            // For example, "1234567890.123456" (10+6) passes but "12345678901.123456" (11+6)
            // fails. No sign is allowed, so negative values are rejected. The integer part may be
            // empty, so ".5" and an empty cell pass.
            GridViewAdapter.AddColumn(Resources.QuantityCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.Quantity),
                                      70)
                .DefaultPosition(800)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$|^[0-9]{0,13}\.[0-9]{3}$|^[0-9]{0,12}\.[0-9]{4}$|^[0-9]{0,11}\.[0-9]{5}$|^[0-9]{0,10}\.[0-9]{6}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CurrencyCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.Currency),
                                      70)
                .DefaultPosition(850)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{3}$")
                .CreateColumn();

            // This allows at most two decimals within 16 digits, so "12.345" is rejected. The
            // "0.00" display format then shows an entered 5 as 5.00. Total and statistical value
            // below repeat this pairing.
            GridViewAdapter.AddColumn(Resources.UnitPriceCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.UnitPrice),
                                      70)
                .DefaultPosition(900)
                .NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TotalValueCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.TotalValue),
                                      70)
                .DefaultPosition(950)
                .NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.StatValueCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.StatisticalValue),
                                      70)
                .DefaultPosition(1000)
                .NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$")
                .CreateColumn();

            // Mass accepts up to six decimals like quantity. "0.######" shows at most six decimals
            // and drops trailing zeros, so 1.500000 is shown as 1.5.
            GridViewAdapter.AddColumn(Resources.NetMassCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.NetMass),
                                      120)
                .DefaultPosition(1050)
                .NumericDisplayFormat("0.######")
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$|^[0-9]{0,13}\.[0-9]{3}$|^[0-9]{0,12}\.[0-9]{4}$|^[0-9]{0,11}\.[0-9]{5}$|^[0-9]{0,10}\.[0-9]{6}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GrossMassCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.GrossMass),
                                      120)
                .DefaultPosition(1200)
                .NumericDisplayFormat("0.######")
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}$|^[0-9]{0,15}\.[0-9]$|^[0-9]{0,14}\.[0-9]{2}$|^[0-9]{0,13}\.[0-9]{3}$|^[0-9]{0,12}\.[0-9]{4}$|^[0-9]{0,11}\.[0-9]{5}$|^[0-9]{0,10}\.[0-9]{6}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DispatchCountryCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.DispatchCountry),
                                      100)
                .DefaultPosition(1250)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{2}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DestinationCountryCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.DestinationCountry),
                                      120)
                .DefaultPosition(1300)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{2}$")
                .CreateColumn();

            // Accepts up to two digits, including empty, so "7" and "07" both pass but "100"
            // fails.
            GridViewAdapter.AddColumn(Resources.NatureOfTransactionCaption,
                                      Utilities.GetMemberName<CdsWorksheetRowViewObject>(x => x.NatureOfTransaction),
                                      120)
                .DefaultPosition(1350)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,2}$")
                .CreateColumn();
        }

        /// <summary>
        /// ReadOnly false is what makes the masked columns editable. The line-number column stays
        /// locked by its own ReadOnly(true).
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = @"contextMenu://cdsWorksheetListContextMenu";
            // With AllowNewRowOnDownArrow, pressing the down arrow on the last row adds a new row.
            GridViewAdapter.AllowNewRowOnDownArrow = true;            
        }
    }
}
