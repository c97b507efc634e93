/*
 * Configures a read-only grid for ICS message log entries with two columns: each entry's Time and
 * its MessageStatus. Column filtering is on, while sorting, grouping, customisation and multi-row
 * selection are off.
 */
namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Grid builder for showing ICS messages in a grid
    /// </summary>
    public class IcsMessagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Creates columns to display when binding to IcsMessageLogViewObject collections.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The "g" mask formats Time with the .NET general pattern, a short date followed by a
            // short time. Its position of 100 puts it before the status column at 200.
            GridViewAdapter
                .AddColumn(
                    Resources.IcsMessagesGridBuilderTimeCaption, 
                    Utilities.GetMemberName<IcsMessageLogViewObject>(x => x.Time),
                    90)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();
            // Like Time, the field name comes from GetMemberName, so it follows renames of the
            // view object's property.
            GridViewAdapter
                .AddColumn(
                    Resources.IcsMessagesGridBuilderActionCaption,
                    Utilities.GetMemberName<IcsMessageLogViewObject>(x => x.MessageStatus),
                    120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures behaviours of grids that will be created by ConfigureAdapter method.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Filtering is the only user option this grid enables, whereas the request and
            // validation grids turn it off.
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
