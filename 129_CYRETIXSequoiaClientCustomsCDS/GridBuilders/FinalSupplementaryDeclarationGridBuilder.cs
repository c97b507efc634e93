/*
 * Builds the grid for FinalSupplementaryDeclarationGridViewObject rows: an editable Include column
 * followed by declaration details such as tax point, status, type, local reference number, UCR and
 * part number, customs status, movement reference, acceptance time and job reference. Display
 * order comes from DefaultPosition, not from the order in which columns are added. Status at 250
 * and local reference number at 350 fall between the hundred-step positions. Status therefore
 * shows after TaxPoint (200) and before Type (300), and the local reference number sits between
 * Type and UCR (400).
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class FinalSupplementaryDeclarationGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// Include is the only column set to ReadOnly(false), with filtering and sorting
			// switched off. SetDynamicRefreshForEditorControl(true) is called only on this column.
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportIncludeCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.Include),
				5 * 10)
				.DefaultPosition(1 * 100)
				.ReadOnly(false)
				.AllowFilter(false)
				.AllowSort(false)
				.SetDynamicRefreshForEditorControl(true)
				.CreateColumn();

			// Widths are written as n * 10 (for example, 10 * 10 gives 100), and positions as n *
			// 100 except where half-steps are used.
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportTaxPointCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.TaxPoint),
				10 * 10)
				.DefaultPosition(2 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportStatusCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.Status),
				10 * 10)
				.DefaultPosition(250)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportTypeCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.DeclarationType),
				9 * 10)
				.DefaultPosition(3 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportLocalReferenceNumberCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.LocalReferenceNumber),
				20 * 10)
				.DefaultPosition(350)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportDeclarationUcrCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.DeclarationUcr),
				13 * 10)
				.DefaultPosition(4 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportPartNoCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.DeclarationUcrPartNumber),
				10 * 10)
				.DefaultPosition(5 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportCustomsStatusCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.CustomStatus),
				15 * 10)
				.DefaultPosition(6 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportMovementReferenceNumberCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.MovementReference),
				20 * 10)
				.DefaultPosition(7 * 100)
				.CreateColumn();

			// No date mask is set on this column, unlike TaxPointDate in FsdReportGridBuilder.
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportEntryAcceptanceTimeCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.AcceptanceDate),
				10 * 10)
				.DefaultPosition(8 * 100)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportJobReferenceCaption,
				Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.JobReference),
				13 * 10)
				.DefaultPosition(9 * 100)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Column customisation is on while customisation saving is off. This is the only
			// builder here that sets AllowColumnCustomisation to true.
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowCustomisationSaving = false;
			GridViewAdapter.AllowExport = false;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.AllowFocusedCellSelection = false;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.AllowNewRowOnDownArrow = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.ReadOnly = true;
		}
	}
}
