/*
 * Sets up a read-only grid of status history entries bound to NctsStatusHistoryViewObject. It
 * shows timestamp, status and details through the SequoiaEntityGridBuilderBase overrides.
 */
namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory;
    using CYRETIX.Sequoia.Client.Ncts.Properties;

    public class NctsStatusHistoryGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The "g" format is the .NET general pattern with short date and short time, so
            // seconds do not show. DefaultPosition 10 places this column ahead of status at 100.
            this.GridViewAdapter.AddColumn(Resources.StatusHistoryTimestampCaption, Utilities.GetMemberName<NctsStatusHistoryViewObject>(x => x.Timestamp), 115)
                .DefaultPosition(10)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .ReadOnly(true)
                .CreateColumn();

            // Status and details have no mask and no converter, so they show the view object's
            // values as they are.
            this.GridViewAdapter.AddColumn(Resources.StatusHistoryStatusCaption, Utilities.GetMemberName<NctsStatusHistoryViewObject>(x => x.Status), 180)
                .DefaultPosition(100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.StatusHistoryDetailsCaption, Utilities.GetMemberName<NctsStatusHistoryViewObject>(x => x.Details), 180)
                .DefaultPosition(200)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Sorting is allowed, so entries can be reordered by any column. Filtering, grouping and
        /// column customisation are off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
