/*
 * Sets up the small list of declaration reports: a name column and a date column read from
 * IcsDeclarationReportsListViewObject. The grid has no border and allows no sorting, filtering,
 * grouping or column customisation, but it does offer best-fit sizing.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationReportsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the property through a lambda, so renaming ReportName or
            // ReportDate on the list object shows up at compile time. A string literal here would
            // instead leave the column silently unbound.
            GridViewAdapter.AddColumn(
                    Resources.IcsDeclarationReportNameColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<IcsDeclarationReportsListViewObject>(x => x.ReportName),
                    200)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.IcsDeclarationReportDateColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<IcsDeclarationReportsListViewObject>(x => x.ReportDate),
                    100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Unlike the two template grids, this grid is not read-only.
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
