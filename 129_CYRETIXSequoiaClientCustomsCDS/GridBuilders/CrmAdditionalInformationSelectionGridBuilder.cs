/*
 * Defines a selection grid with an editable "Use" column pinned on the left, followed by party
 * type, document name, code and description, each marked read-only. Field names are plain strings
 * rather than GetMemberName lambdas, so renaming a bound property is not caught at compile time
 * and must be matched here by hand.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class CrmAdditionalInformationSelectionGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The empty caption leaves this 30-wide column unlabelled. It is the only column here
			// marked ReadOnly(false), and it is locked to the left edge at position 100.
			GridViewAdapter.AddColumn(
				string.Empty,
				"Use",
				30)
				.DefaultPosition(1 * 100)
				.DefaultVisible(true)
				.LockColumn(FixedPosition.Left)
				.ReadOnly(false)
				.AllowSort(false)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.CrmCdsAdditionalInformationGridBuilderPartyColumnCaption,
				"PartyType",
				80)
				.DefaultPosition(2 * 100)
				.DefaultVisible(true)
				.ReadOnly(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.CrmCdsAdditionalInformationGridBuilderDocumentNameColumnCaption,
				"DocumentName",
				15 * 10)
				.DefaultPosition(3 * 100)
				.DefaultVisible(true)
				.ReadOnly(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.CrmCdsAdditionalInformationGridBuilderCodeColumnCaption,
				"Code",
				80)
				.DefaultPosition(4 * 100)
				.DefaultVisible(true)
				.ReadOnly(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.CrmCdsAdditionalInformationGridBuilderDescriptionColumnCaption,
				"Description",
				20 * 10)
				.DefaultPosition(5 * 100)
				.DefaultVisible(true)
				.ReadOnly(true)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Multi-row selection is switched on here, unlike the other builders in this folder,
			// so several rows can be selected at once.
			GridViewAdapter.AllowMultipleRowSelect = true;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.ShowRecordIndicator = false;
		}
	}
}
