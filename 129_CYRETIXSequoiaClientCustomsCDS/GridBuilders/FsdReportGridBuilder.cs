/*
 * Sets up a read-only report grid over FsdReportViewObject rows with seven columns: declaration
 * type, movement reference number, local reference number, tax point date, job reference, importer
 * name and importer EORI. Positions step by 100 from 100 to 700 in the same order the columns are
 * added, and every column is marked DefaultVisible(true).
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class FsdReportGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderTypeColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.DeclarationType),
				90)
				.DefaultPosition(1 * 100)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderMrnColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.MovementReferenceNumber),
				20 * 10)
				.DefaultPosition(2 * 100)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderLrnColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.LocalReferenceNumber),
				20 * 10)
				.DefaultPosition(3 * 100)
				.DefaultVisible(true)
				.CreateColumn();

			// The "d" mask is the .NET short date pattern, so the time of day in TaxPointDate is
			// not displayed.
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderTaxPointColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.TaxPointDate),
				100)
				.DefaultPosition(4 * 100)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.DateTime, "d")
				.CreateColumn();

			// The last three columns share a width of 13 * 10 = 130.
			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderJobReferenceColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.JobReference),
				13 * 10)
				.DefaultPosition(5 * 100)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderImporterNameColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.ImporterName),
				13 * 10)
				.DefaultPosition(6 * 100)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FsdReportGridBuilderImporterEoriColumnCaption,
				Utilities.GetMemberName<FsdReportViewObject>(x => x.ImporterEori),
				13 * 10)
				.DefaultPosition(7 * 100)
				.DefaultVisible(true)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Every interaction option set here is off and ReadOnly is true. Export is blocked
			// both through AllowExport and through DisableExportMenu, and this is the only builder
			// here that sets DisableExportMenu.
			GridViewAdapter.AllowColumnCustomisation = false;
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
			GridViewAdapter.DisableExportMenu = true;
		}
	}
}
