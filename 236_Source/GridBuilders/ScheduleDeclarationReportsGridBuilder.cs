/*
 * Defines a grid of search criteria with two centred selection columns that are marked editable,
 * placed ahead of the read-only criteria name. Column customisation, customisation saving,
 * sorting, filtering and grouping are all off, while best-fit is allowed.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    using DevExpress.Utils;

    public class ScheduleDeclarationReportsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Both selection columns pass ReadOnly(false) explicitly and enable dynamic editor
            // refresh; SearchCriteriaName is the only column here without these settings.
            GridViewAdapter.AddColumn(Resources.ScheduleDeclarationReportsGridBuilderScheduleReportColumnCaption, "ScheduleReportSelected", 120)
                .DefaultPosition(100)
                .SetCaptionAlignment(HorzAlignment.Center)
                .DefaultVisible()
                .ReadOnly(false)
                .SetDynamicRefreshForEditorControl(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ScheduleDeclarationReportsGridBuilderDeclarationReportRequiredColumnCaption, "ScheduleDeclarationReportSelected", 140)
                .DefaultPosition(200)
                .SetCaptionAlignment(HorzAlignment.Center)
                .DefaultVisible()
                .ReadOnly(false)
                .SetDynamicRefreshForEditorControl(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ScheduleDeclarationReportsGridBuilderSearchCriteriaNameColumnCaption, "SearchCriteriaName", 460)
             .DefaultPosition(300)
             .DefaultVisible()                
             .ReadOnly()
             .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid as a whole is set read-only even though the two selection columns request
            // ReadOnly(false), so changes to this flag must take those column settings into
            // account.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;

            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
