/*
 * Builds the grid of declaration reports with two columns, report name and report date, bound to
 * properties of CtcDeclarationReportsListViewObject. Its settings make it read-only with multiple
 * row selection and sorting, and with no filtering, grouping or column customisation.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcDeclarationReportsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Field names come from Utilities.GetMemberName applied to a lambda on
            // CtcDeclarationReportsListViewObject, not from literal strings. Positions start at
            // 200, then 300; no column here uses 100.
            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationReportsGridBuilderReportNameCaption, Utilities.GetMemberName<CtcDeclarationReportsListViewObject>(x => x.ReportName), 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcDeclarationReportsGridBuilderDatedColumnCaption, Utilities.GetMemberName<CtcDeclarationReportsListViewObject>(x => x.ReportDate), 50)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            // Multiple rows can be selected at once, while ReadOnly stays true.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
