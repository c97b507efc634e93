/*
 * Configures an editable guarantee grid with seven columns bound to GuaranteeViewObject: type,
 * reference, other reference, access code, currency, amount and office. Each column gets a
 * regular-expression mask. Default positions run from 100 to 700 in steps of 100 and set the
 * left-to-right order. ConfigureGridSettings disables multi-row selection, sorting, filtering,
 * grouping, best-fit and column customisation.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class GuaranteeGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type must be exactly one upper-case letter or digit; the {1} quantifier allows no
            // empty value and no second character.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridTypeColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.Type), 40)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{1}$")
                .CreateColumn();

            // Reference and other reference share the wide set of letters, digits, space and
            // punctuation. Their limits are 35 and 70 characters, and each needs at least one
            // character.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridReferenceColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.Reference), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GuaranteeGridOtherReferenceColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.OtherReference), 200)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,70}$")
                .CreateColumn();

            // Access code takes one to four upper-case letters or digits, with no punctuation or
            // spaces.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridAccessCodeColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.AccessCode), 80)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{1,4}$")
                .CreateColumn();

            // Currency must be exactly three upper-case letters; digits do not match.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridCurrencyColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.Currency), 40)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{3}$")
                .CreateColumn();

            // F2 formats the amount with two decimals and no group separator, so 1000 displays as
            // 1000.00.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridAmountColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.Amount), 80)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}$")
                .NumericDisplayFormat("F2")
                .CreateColumn();

            // Office allows upper-case letters, digits and spaces up to 17 characters. None of the
            // punctuation allowed in the reference columns is accepted.
            GridViewAdapter.AddColumn(Resources.GuaranteeGridOfficeColumnCaption, Utilities.GetMemberName((GuaranteeViewObject x) => x.Office), 80)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 ]{1,17}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;

            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;

            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
