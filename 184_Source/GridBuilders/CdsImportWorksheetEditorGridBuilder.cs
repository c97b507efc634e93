/*
 * Sets up the editable line-item grid of a CDS import worksheet, with one row per
 * CdsWorksheetRowViewObject. ConfigureColumns adds a read-only, left-locked line number followed
 * by the row fields. Each row field carries a regular-expression mask that bounds the text a cell
 * will take. ConfigureGridSettings then makes the grid editable and single-select, attaches a
 * context menu by URI and allows a new row on the down arrow. Both methods override
 * SequoiaEntityGridBuilderBase hooks and only configure GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    public class CdsImportWorksheetEditorGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Protected methods

        /// <summary>
        /// Default positions run from 100 to 1090 and then from 2000 to 2030. Serial number takes
        /// 410, which falls between SKU at 400 and purchase order at 500. The columns after
        /// Preference step by 10.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The line number is the only column set ReadOnly(true) and locked to the left. Every
            // other column leaves ReadOnly unset while the grid itself is editable.
            GridViewAdapter
                .AddColumn(Resources.LineCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.LineNumber), 60)
                .DefaultPosition(100)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();
            
            #region Row fields
          
            // Free-text masks of the form ^.{0,N}$ limit length only: any characters up to N,
            // including an empty value. For example, N is 20 for order number and 512 for goods
            // description.
            GridViewAdapter
                .AddColumn(Resources.OrderNumberCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.OrderNumber), 100)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,20}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.ProductCodeCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.ProductCode), 120)
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,30}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.SkuCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.Sku), 120)
                .DefaultPosition(400)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,30}$")
                .CreateColumn();

             GridViewAdapter
                .AddColumn(Resources.SerialNumberCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.SerialNumber), 120)
                .DefaultPosition(410)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,20}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.PurchaseOrderCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.PurchaseOrder), 100)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,20}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.InvoiceNumberCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.InvoiceNumber), 100)
                .DefaultPosition(600)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,20}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.GoodsDescriptionCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.GoodsDescription), 200)
                .DefaultPosition(700)
                .Mask(CYRETIXMaskType.RegularExpression, "^.{0,512}$")
                .CreateColumn();

            // The commodity code must be exactly eight digits, so a blank value does not match,
            // unlike the length-only text fields.
            GridViewAdapter
                .AddColumn(Resources.CusCodeCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.CusCode), 70)
                .DefaultPosition(750)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{8}$")
                .CreateColumn();

            // Origin, dispatch and destination countries each take exactly two uppercase letters,
            // e.g. GB. Lowercase input fails the mask.
            GridViewAdapter
                .AddColumn(Resources.OriginCountryCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.OriginCountry), 80)
                .DefaultPosition(800)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
                .CreateColumn();
                            
            // Zero to four uppercase letters or digits, so this field may be left empty.
            GridViewAdapter
                .AddColumn(Resources.CountryOfPreferentialOriginCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.CountryPreferentialOrigin), 170)
                .DefaultPosition(900)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{0,4}$")
                .CreateColumn();

            // Exactly three uppercase letters or digits; an empty value does not match.
            GridViewAdapter
                .AddColumn(Resources.PreferenceCodeCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.Preference), 100)
                .DefaultPosition(1000)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{3}$")
                .CreateColumn();

            // Exactly six uppercase letters or digits.
            GridViewAdapter
                .AddColumn(Resources.QuotaCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.Quota), 120)
                .DefaultPosition(1010)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{6}$")
                .CreateColumn();

            // The alternatives trade integer digits for decimals so that at most 16 digits are
            // entered in total. A value has up to 16 digits with no point, or k decimals (1 to 6)
            // after at most 16 − k integer digits. For example, 1234567890.123456 (10 + 6)
            // matches, but 12345678901.123456 (11 + 6) does not. An empty string or .5 also
            // matches, and no sign is accepted.
            GridViewAdapter
                .AddColumn(Resources.QuantityCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.Quantity), 70)
                .DefaultPosition(1020)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.CurrencyCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.Currency), 70)
                .DefaultPosition(1030)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{3}$")
                .CreateColumn();

            // Money columns reuse only the first three quantity alternatives, so they allow at
            // most two decimals, e.g. 12.345 fails. NumericDisplayFormat "0.00" shows exactly two
            // decimals, e.g. 12.5 as 12.50.
            GridViewAdapter
                .AddColumn(Resources.UnitPriceCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.UnitPrice), 70)
                .DefaultPosition(1040).NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.TotalValueCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.TotalValue), 70)
                .DefaultPosition(1050).NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                .CreateColumn();

            // Statistical value has the same two-decimal mask and display format as unit price and
            // total value.
            GridViewAdapter
                 .AddColumn(Resources.StatValueCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.StatisticalValue), 70)
                 .DefaultPosition(1060).NumericDisplayFormat("0.00")
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
                 .CreateColumn();
                        
            // Masses accept up to six decimals, as quantity does. "0.######" shows up to six
            // decimals without trailing zeros, e.g. 2.500000 displays as 2.5.
            GridViewAdapter
                .AddColumn(Resources.NetMassCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.NetMass), 120)
                .DefaultPosition(1070).NumericDisplayFormat("0.######")
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GrossMassCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.GrossMass), 120)
                .DefaultPosition(1080).NumericDisplayFormat("0.######")
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$|^[0-9]{0,13}\\.[0-9]{3}$|^[0-9]{0,12}\\.[0-9]{4}$|^[0-9]{0,11}\\.[0-9]{5}$|^[0-9]{0,10}\\.[0-9]{6}$")
                .CreateColumn();

            // A single digit from 0 to 9; an empty value does not match.
            GridViewAdapter
                .AddColumn(Resources.ValuationMethodCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.ValuationMethod), 130)
                .DefaultPosition(1090)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]$")
                .CreateColumn();

            // Exactly four characters, each 0 or 1, e.g. 0101.
            GridViewAdapter
                .AddColumn(Resources.ValuationIndicatorsCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.ValuationIndicators), 110)
                .DefaultPosition(2000)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-1]{4}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.DispatchCountryCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.DispatchCountry), 100)
                .DefaultPosition(2010)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.DestinationCountryCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.DestinationCountry), 120)
                .DefaultPosition(2020)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
                .CreateColumn();

            // Zero to two digits, so this field may be blank.
            GridViewAdapter
                .AddColumn(Resources.NatureOfTransactionCaption, this.GetMemberName<CdsWorksheetRowViewObject>(x => x.NatureOfTransaction), 120)
                .DefaultPosition(2030)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,2}$")
                .CreateColumn();
           
            #endregion
        }

        protected override void ConfigureGridSettings()
        {
            // Single selection with ReadOnly = false makes this an editing grid, unlike the
            // multi-select, read-only available-worksheets list.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://cdsWorksheetListContextMenu";
            // Together with ReadOnly = false, this lets a new row be started with the down arrow.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }

        #endregion
    }
}
