/*
 * Builds the grid that lists logged-in users. It has a username column and a machine-name column,
 * whose field names come from the LoggedInUser type in the licence service namespace. The grid is
 * read-only with single-row selection, and allows sorting and column filtering. It is also the
 * only grid here besides the tax payment one that sets AllowFilterEditing, and it turns it on.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Server.Client.LicenceService;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class LoggedInUsersGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Both columns get the same 180 size argument, and positions 100 then 200 set their
            // default order.
            GridViewAdapter.AddColumn(Resources.LoggedInUsersGridBuilderUsernameCaption,
                                      Utilities.GetMemberName<LoggedInUser>(x => x.Username), 180)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.LoggedInUsersGridBuilderMachineNameCaption,
                                      Utilities.GetMemberName<LoggedInUser>(x => x.MachineName), 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
            // Only this grid turns AllowFilterEditing on, on top of the column filtering enabled
            // above.
            GridViewAdapter.AllowFilterEditing = true;
        }
    }
}
