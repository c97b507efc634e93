/*
 * Sets up an editable grid of AdditionalInformationViewObject rows with two masked columns, code
 * and description, by overriding the column and grid-setting hooks of
 * SequoiaEntityGridBuilderBase.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
	public class AdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The mask takes exactly five uppercase letters or digits, so "AB12C" passes while
			// "ab12c" or "AB12" fail.
			GridViewAdapter.AddColumn(Properties.Resources.AdditionalInformationGridBuilderCodeColumnCaption, Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Code), 80).DefaultPosition(100).DefaultVisible(true).
			Mask(CYRETIXMaskType.Regular, "^[A-Z0-9]{5}$")
			.CreateColumn();
			// Any text up to 512 characters passes, including an empty description.
			GridViewAdapter.AddColumn(Properties.Resources.AdditionalInformationGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Description), 200).DefaultPosition(200).DefaultVisible(true).
			Mask(CYRETIXMaskType.Regular, "^.{0,512}$")
			.CreateColumn();
		}

		/// <summary>
		/// The grid stays editable but allows single selection only, with no sorting, filtering,
		/// grouping or column customisation.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ShowRecordIndicator = false;
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = true;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowCustomisationSaving = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
