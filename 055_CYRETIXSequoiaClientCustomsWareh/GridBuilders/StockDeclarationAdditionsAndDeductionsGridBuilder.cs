/*
 * Sets up an editable grid of additions and deductions on a stock declaration, with Code, Currency
 * and Amount columns bound to StockDeclatationAdditionsAndDeductionsViewObject. Each column has a
 * regular-expression mask to limit what can be typed, and Amount also gets a two-decimal display
 * format. The grid settings turn off sorting, grouping, filtering and column customisation, so
 * rows stay in entry order with a fixed layout.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    public class StockDeclarationAdditionsAndDeductionsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The mask allows exactly two uppercase letters or digits, so "A1" or "07" is accepted
            // while "a1" or "ABC" is not.
            this.GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderCodeColumnCaption, Utilities.GetMemberName<StockDeclatationAdditionsAndDeductionsViewObject>(x => x.Code), width: 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{2}$")
                .CreateColumn();

            // The mask allows exactly three uppercase letters, such as "GBP".
            this.GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderCurrencyColumnCaption, Utilities.GetMemberName<StockDeclatationAdditionsAndDeductionsViewObject>(x => x.Currency), width: 180)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{3}$")
                .CreateColumn();

            // The mask limits what can be entered, and the "F2" display format shows the stored
            // value with two decimal places, so 12.5 shows as 12.50.
            this.GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderAmountColumnCaption, Utilities.GetMemberName<StockDeclatationAdditionsAndDeductionsViewObject>(x => x.Amount), width: 180)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}?|[0-9]{0,15}\\.[0-9]?|[0-9]{0,14}\\.[0-9]{2}?$")
                .NumericDisplayFormat("F2")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // This is the only editable grid among these builders, which is why its columns carry
            // input masks.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            // Grouping is also turned off, so rows are never gathered under group headers and stay
            // in one flat list.
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
