/*
 * Builds a read-only message log grid with a Time column and an action column bound to
 * MessageStatus, both named through CtcMessageLogViewObject. Sorting is off and filtering is on.
 */
namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor;
    using CYRETIX.Sequoia.Client.Ctc.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcMessagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The DateTime mask "g" is the .NET general short date and time pattern, so a time
            // shows as a date plus hours and minutes, without seconds, in the layout of the
            // current culture.
            this.GridViewAdapter.AddColumn(Resources.CtcMessagesGridBuilderTimeCaption, Utilities.GetMemberName<CtcMessageLogViewObject>(x => x.Time), 90)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CtcMessagesGridBuilderActionCaption, Utilities.GetMemberName<CtcMessageLogViewObject>(x => x.MessageStatus), 120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Single-row selection, no border and no record indicator; best-fit options stay
            // available.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
