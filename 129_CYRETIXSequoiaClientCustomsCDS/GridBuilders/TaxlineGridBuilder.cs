/*
 * Configures the editable tax line grid: eight columns bound to TaxlineViewObject properties, each
 * with a regular-expression input mask. Tax payable and Total are also shown with two decimals.
 * Default positions 100 to 800 give the order Type, MethodOfPayment, MeasurementUnit,
 * TaxBaseQuantity, Currency, TaxBaseAmount, TaxPayable, Total.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

    public class TaxlineGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type is exactly three uppercase letters or digits.
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderTypeCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Type), 40).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{3}$").CreateColumn();
            // Method of payment is a single uppercase letter.
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderMethodOfPaymentCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.MethodOfPayment), 30).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z]{1}$").CreateColumn();
            // Measurement unit takes one to four uppercase letters or digits.
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderMeasurementUnitCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.MeasurementUnit), 60).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{1,4}$").CreateColumn();
            // The quantity mask's alternatives trade integer digits for decimal places. They run
            // from up to 16 digits with no point down to up to 10 digits followed by exactly six
            // decimals, so 12.345678 matches the last alternative.
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderTaxBaseCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxBaseQuantity), 90).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]|[0-9]{0,14}\.[0-9]{2}|[0-9]{0,13}\.[0-9]{3}|[0-9]{0,12}\.[0-9]{4}|[0-9]{0,11}\.[0-9]{5}|[0-9]{0,10}\.[0-9]{6}$").CreateColumn();
            // Currency is three uppercase letters, such as GBP.
            GridViewAdapter.AddColumn(Properties.Resources.CurrencyColumnCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Currency), 60).DefaultPosition(500).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z]{3}$").CreateColumn();
            // The amount alternatives go up to three decimal places. The second alternative lets a
            // point be followed by zero or one digit, so "100." matches it.
            GridViewAdapter.AddColumn(Properties.Resources.TaxBaseAmountColumnCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxBaseAmount), 90).DefaultPosition(600).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]{0,1}|[0-9]{0,14}\.[0-9]{2}|[0-9]{0,13}\.[0-9]{3}$").CreateColumn();
            // Tax payable and Total allow at most two decimals in their alternatives. The .NET
            // "F2" format then shows the value with exactly two decimals, so 7.5 displays as 7.50.
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderTaxPayableCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.TaxPayable), 90).DefaultPosition(700).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]{0,1}|[0-9]{0,14}\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.TaxlineGridBuilderTotalCaption, Utilities.GetMemberName((TaxlineViewObject x) => x.Total), 90).DefaultPosition(800).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]{0,1}|[0-9]{0,14}\.[0-9]{2}$").NumericDisplayFormat("F2").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Unlike the lookup grids, editing is on and best-fit options are offered. Sorting,
            // filtering and column customisation stay off.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
