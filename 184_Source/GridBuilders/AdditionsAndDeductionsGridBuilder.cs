/*
 * Configures an editable, single-select grid of AdditionAndDeductionViewObject rows with three
 * masked columns, code, currency and amount, placed left to right by default positions 10, 20 and
 * 30.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
	public class AdditionsAndDeductionsGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// Code takes exactly two uppercase letters, so "AB" passes and "ab" or "ABC" fail.
			GridViewAdapter.AddColumn(Properties.Resources.AdditionsAndDeductionsGridBuilderCodeColumnCaption, Utilities.GetMemberName<AdditionAndDeductionViewObject>(x => x.Code), 80).DefaultPosition(10).DefaultVisible(true).
			Mask(CYRETIXMaskType.Regular, "^[A-Z]{2}$")
			.CreateColumn();
			// Currency takes exactly three uppercase letters: "EUR" passes, "eur" fails.
			GridViewAdapter.AddColumn(Properties.Resources.AdditionsAndDeductionsGridBuilderCurrencyColumnCaption, Utilities.GetMemberName<AdditionAndDeductionViewObject>(x => x.Currency), 180).DefaultPosition(20).DefaultVisible(true).
			Mask(CYRETIXMaskType.Regular, "^[A-Z]{3}$")
			.CreateColumn();
			// Amount allows at most two decimals and at most 16 digits in all, so "1234.56" passes
			// and "1234.567" fails; an empty value or ".5" also passes because each integer part
			// may have zero digits.
			GridViewAdapter.AddColumn(Properties.Resources.AdditionsAndDeductionsGridBuilderAmountColumnCaption, Utilities.GetMemberName<AdditionAndDeductionViewObject>(x => x.Amount), 180).DefaultPosition(30).DefaultVisible(true).
			Mask(CYRETIXMaskType.Regular, "^[0-9]{0,16}$|^[0-9]{0,15}\\.[0-9]$|^[0-9]{0,14}\\.[0-9]{2}$")
			.CreateColumn();
		}

		/// <summary>
		/// Sorting is off, so users cannot reorder the rows.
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
