/*
 * Presents schedule report history as a read-only grid with five columns: report type, search
 * criteria name, action, start time and end time. Both time columns use a DateTime mask with the
 * "g" format. Users may use best fit and customise columns, and the customisation is saved.
 * Sorting, filtering and grouping stay off.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class ScheduleReportHistoryGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ScheduleReportHistoryGridBuilderTypeColumnCaption, "ReportType", 240)
                .DefaultPosition(100)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ScheduleReportHistoryGridBuilderSearchCriteriaNameColumnCaption, "SearchCriteriaName", 460)
                .DefaultPosition(200)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ScheduleReportHistoryGridBuilderActionColumnCaption, "Action", 140)
                .DefaultPosition(300)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
            // "g" is the .NET general date with short time pattern, so seconds are not shown and
            // the layout follows the current culture.
            GridViewAdapter.AddColumn(Resources.ScheduleReportHistoryGridBuilderStartDateTimeColumnCaption, "StartDateTime", 200)
                .DefaultPosition(400)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();
            // This uses the same mask as the start column, so both times are formatted alike.
            GridViewAdapter.AddColumn(Resources.ScheduleReportHistoryGridBuilderEndDateTimeColumnCaption, "EndDateTime", 200)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.DateTime, "g")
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
            GridViewAdapter.AllowBestFitOptions = true;
            // Customisation is allowed here and saved, unlike the declaration-reports grid, which
            // turns both off.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
