/*
 * Configures the editable guarantee grid with six masked columns: guarantee type, guarantee
 * reference, other reference, access code, currency and amount. Unlike most of the editable grids
 * beside it, it turns best-fit off. It is also the only grid here that sets
 * AllowNewRowOnDownArrow.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationGuaranteeGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // Type is a single upper-case letter or digit, because {1} means exactly one, so "0"
            // fits and "01" does not.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderTypeColumnCaption, "Type", 35)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{1}$")
                .CreateColumn();

            // Guarantee reference allows 1 to 24 characters of the mixed-case set; the other
            // reference below allows up to 35.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderGuaranteeReferenceColumnCaption, "GuaranteeReference", 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,24}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderOtherGuaranteeReferenceColumnCaption, "OtherGuaranteeReference", 180)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,35}$")
                .CreateColumn();

            // The access code is capped at four characters from the same set, so "ab12" fits but
            // any five characters fail.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderAccessCodeColumnCaption, "AccessCode", 90)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,4}$")
                .CreateColumn();

            // Currency takes exactly three upper-case letters, for example "EUR"; "eur" fails.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderCurrencyColumnCaption, "Currency", 65)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{3}$")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationGuaranteeGridBuilderAmountColumnCaption, "Amount", 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,14}|[0-9]{0,14}\.[0-9]{1}|[0-9]{0,14}\.[0-9]{2}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            // Best-fit is off here, whereas most of the editable declaration grids in this group
            // enable it.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
            // No other grid in this group sets AllowNewRowOnDownArrow.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }

        #endregion
    }
}
