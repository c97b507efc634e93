/*
 * Builds a two-column grid of report columns: a Selected column of width 25 and a read-only
 * ColumnName column.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class ScheduledReportColumnGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Only this column opts out of read-only, and its empty caption leaves the header
            // blank.
            GridViewAdapter.AddColumn(string.Empty, "Selected", 25)
                .DefaultPosition(100)
                .DefaultVisible()
                .ReadOnly(false)
                .SetDynamicRefreshForEditorControl(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ScheduledReportColumnGridBuilderColumnNameColumnCaption, "ColumnName", 184)
                .DefaultPosition(200)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Column customisation and its saving are both off, so the layout stays fixed to these
            // two columns.
            GridViewAdapter.AllowColumnCustomisation = false;

            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
