/*
 * Defines the eight editable columns of a CDS tax-line grid over TaxlineViewObject rows and then
 * the grid-level options. Both steps use the two SequoiaEntityGridBuilderBase overrides that write
 * into the inherited GridViewAdapter. Each column is bound by a property name from a typed lambda,
 * ordered by DefaultPosition values from 100 to 800, and limited by a regular-expression mask.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    /// <summary>
    /// Grid builder class for tax line in CDS entry
    /// </summary>
    public class TaxlineGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Allows to configure the grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Type needs exactly three uppercase letters or digits. Method of payment needs
            // exactly one uppercase letter.
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderTypeCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Type), 40).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{3}$").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderMethodOfPaymentCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.MethodOfPayment), 30).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{1}$").CreateColumn();
            // The measurement unit may be empty here, since its mask allows zero to four uppercase
            // letters or digits, unlike the one-to-four unit in the certificate grid.
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderMeasurementUnitCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.MeasurementUnit), 60).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{0,4}$").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderTaxBaseCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxBaseQuantity), 90).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}").CreateColumn();
            // Currency is exactly three uppercase letters, so "gbp" or "GB" fail.
            base.GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Currency), 60).DefaultPosition(500).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{3}$").CreateColumn();
            // The three money columns (tax base amount, tax payable and total) share one mask of
            // at most 16 digits with up to two decimals. For example, "1500.25" matches the third
            // alternative, while "1500.255" matches none.
            base.GridViewAdapter.AddColumn(Resources.TaxBaseAmountColumnCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxBaseAmount), 110).DefaultPosition(600).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderTaxPayableCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxPayable), 90).DefaultPosition(700).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TaxlineGridBuilderTotalCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Total), 90).DefaultPosition(800).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$").CreateColumn();
        }


        /// <summary>
        /// Allows to configure the grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Sorting, filtering and grouping are switched off, while ReadOnly false keeps every
            // tax-line cell editable.
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            // Best-fit options are off for this grid, as in the certificate reference grid.
            base.GridViewAdapter.AllowBestFitOptions = false;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }
        #endregion
    }
}
