/*
 * Defines the release note summary grid used for splits: six read-only columns bound by name to
 * IReleaseNoteSummaryDataRow, which is the consolidation layout without the house waybill column,
 * plus grid-wide settings that disable grouping, multi-row selection, borders and column
 * filtering.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary;


namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class ReleaseNoteSummarySplitGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ReleaseNoteCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.Reference), 80)
              .DefaultPosition(10)
              .ReadOnly(true)
              .CreateColumn();

            // The split reference keeps position 30 and width 45 from the consolidation grid;
            // position 20 stays empty because no house waybill column is added here.
            GridViewAdapter.AddColumn(Resources.ConsignmentSplitCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.SplitReferenceNumber), 45)
              .DefaultPosition(30)
              .ReadOnly(true)
              .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PiecesCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.Pieces), 60)
              .DefaultPosition(40)
              .ReadOnly(true)
              .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AgentCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.NominatedAgent), 120)
              .DefaultPosition(50)
              .ReadOnly(true)
              .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PrintedCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.PrintedOn), 120)
              .DefaultPosition(60)
              .ReadOnly(true)
              .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeliveredCaption, Utilities.GetMemberName<IReleaseNoteSummaryDataRow>(x => x.Delivered), 120)
              .DefaultPosition(70)
              .ReadOnly(true)
              .CreateColumn();
        }

        /// <summary>
        /// These grid-level settings match the other two release note grids line for line,
        /// including the context menu address, so a change meant for all three has to be made in
        /// each builder.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://releaseNoteSummary";
        }
    }
}
