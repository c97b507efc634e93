/*
 * Configures an editable grid of addition and deduction rows bound to
 * AdditionsAndDeductionsViewObject. Each row has a two-character code, a three-letter currency and
 * an amount. ConfigureColumns defines the three columns with regular-expression masks, and
 * positions 10, 20 and 30 set their default order. ConfigureGridSettings turns off multi-row
 * selection, sorting, filtering, grouping and column customisation, but leaves best-fit on.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class AdditionsAndDeductionsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the property from a lambda, so the binding is checked by the
            // compiler instead of being held as a literal string. The mask matches exactly two
            // upper-case letters or digits.
            GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderCodeColumnCaption, Utilities.GetMemberName((AdditionsAndDeductionsViewObject x) => x.Code), 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{2}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderCodeColumnCaptionCurrencyCaption, Utilities.GetMemberName((AdditionsAndDeductionsViewObject x) => x.Currency), 180)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{3}$")
                .CreateColumn();

            // F2 shows the amount with two decimals and no group separator, so 12.5 displays as
            // 12.50.
            GridViewAdapter.AddColumn(Resources.AdditionsAndDeductionsGridBuilderCodeColumnCaptionAmountColumnCaption, Utilities.GetMemberName((AdditionsAndDeductionsViewObject x) => x.Amount), 180)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}?|[0-9]{0,15}\\.[0-9]?|[0-9]{0,14}\\.[0-9]{2}?$")
                .NumericDisplayFormat("F2")
                .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;

            // ReadOnly is false, so cells can be edited, and each column here carries a mask.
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
