/*
 * Builds a read-only grid of IATA other charge code summaries. It has two resource-captioned
 * columns, code and description, bound by property name to IIataOtherChargeCodeSummary. The grid
 * allows sorting and saved column customisation but not grouping or multi-row selection.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders
{
    public class IataOtherChargeCodeSummaryGridBuilder : SequoiaEntityGridBuilderBase
    {
		protected override void ConfigureColumns()
		{
			// Both columns share a width of 100, with default positions 100 and 200.
			GridViewAdapter.AddColumn(Resources.IataOtherChargeCodeSummaryGridBuilderIataOtherChargeCodeColumnCaption, Utilities.GetMemberName((IIataOtherChargeCodeSummary x) => x.Code), 100).DefaultPosition(100).DefaultVisible(true).CreateColumn();
			GridViewAdapter.AddColumn(Resources.IataOtherChargeCodeSummaryGridBuilderIataOtherChargeDescriptionColumnCaption, Utilities.GetMemberName((IIataOtherChargeCodeSummary x) => x.Description), 100).DefaultPosition(200).DefaultVisible(true).CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			// The menu URI string must match the registered context menu name.
			GridViewAdapter.ContextMenuUri = "contextMenu://TransportOtherChargeCodeSummaryContextMenu";
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowSort = true;
			GridViewAdapter.AllowCustomisationSaving = true;
			GridViewAdapter.AllowGroupBy = false;

		}
    }
}
