/*
 * Builds a two-column grid for report types: an untitled Selected column followed by a read-only
 * ReportName column.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class ReportTypesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The empty caption leaves the header blank, and this is the only column not marked
            // read-only.
            GridViewAdapter.AddColumn(string.Empty, "Selected", 50)
                            .DefaultPosition(100)
                            .DefaultVisible()

                            .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ReportTypesGridBuilderReportNameColumnCaption, "ReportName", 300)
                .DefaultPosition(200)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid is left editable so the Selected cells can change, while ReportName stays
            // locked by its own column setting.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = false;

            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
