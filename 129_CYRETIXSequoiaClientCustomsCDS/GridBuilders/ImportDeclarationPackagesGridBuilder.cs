/*
 * Configures an editable grid of package lines for an import declaration, bound to
 * PackagesViewObject. Each line has a package type, a count and free-text shipping marks.
 * Positions 10, 20 and 30 set the column order. The settings allow best-fit, but not sorting,
 * filtering, grouping, column customisation or multi-row selection.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class ImportDeclarationPackagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type must be exactly two upper-case letters or digits.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderTypeColumnCaption, Utilities.GetMemberName((PackagesViewObject x) => x.Type), 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{2}$")
                .CreateColumn();

            // The number mask matches zero to eight digits. An empty value matches, and a sign or
            // decimal point does not.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderNumberColumnCaption, Utilities.GetMemberName((PackagesViewObject x) => x.Number), 100)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{0,8}$")
                .CreateColumn();

            // Marks match 0 to 512 characters from the shared set of letters, digits, space and
            // punctuation. The zero lower bound lets marks stay blank, whereas the guarantee and
            // authorisation holder text columns need at least one character.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderShippingMarks, Utilities.GetMemberName((PackagesViewObject x) => x.Marks), 230)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{0,512}$")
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
    }
}
