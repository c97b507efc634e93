/*
 * Configures an editable packages grid with kind, number-of-packages and marks columns, each with
 * a regex mask that limits what can be typed. The settings match the other editable declaration
 * grids: one selected row, best-fit allowed, and no filtering, sorting, grouping or column
 * customisation.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcDeclarationPackagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region [ SequoiaEntityGridBuilderBase Overrides ]

        protected override void ConfigureColumns()
        {
            // Kind is exactly two upper-case letters or digits, such as "CT"; a single character
            // fails.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationPackagesGridBuilderKindColumnCaption, "Kind", 40)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{2}$")
                .CreateColumn();

            // The quantifier {0,8} allows zero to eight digits, so both an empty value and
            // "12345678" match. A sign, a decimal point or a ninth digit does not.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationPackagesGridBuilderNumberColumnCaption, "NumberOfPackages", 70)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,8}$")
                .CreateColumn();

            // Marks take 1 to 512 characters of the mixed-case set.
            GridViewAdapter.AddColumn(
                Resources.CtcDeclarationPackagesGridBuilderMarksColumnCaption, "Marks", 150)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,512}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
