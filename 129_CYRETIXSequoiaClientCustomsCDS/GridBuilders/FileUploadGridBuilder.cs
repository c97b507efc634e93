/*
 * Configures a read-only grid over FileUploadViewObject rows showing file name, type, status,
 * status date and upload reference, plus an editable "Use" column. Columns are added in one order
 * but displayed by DefaultPosition. The Use column at 50 therefore comes before FileName at 100,
 * even though FileName is added first.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class FileUploadGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn(
				Properties.Resources.FileUploadColumnNameFileName,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.FileName),
				175)
				.DefaultPosition(1 * 100)
				.CreateColumn();

			// This column has an empty caption, is pinned to the left, is the only column marked
			// ReadOnly(false), and has sorting turned off.
			GridViewAdapter.AddColumn(
				string.Empty,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.Use),
				30)
				.DefaultPosition(1 * 50)
				.LockColumn(FixedPosition.Left)
				.ReadOnly(false)
				.AllowSort(false)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FileUploadColumnNameFileType,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.FileType),
				70)
				.DefaultPosition(1 * 150)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FileUploadColumnNameStatus,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.Status),
				120)
				.DefaultPosition(1 * 200)
				.CreateColumn();

			// The "G" mask is the .NET general date/time pattern (short date plus long time),
			// formatted for the current culture.
			GridViewAdapter.AddColumn(
				Properties.Resources.FileUploadColumnNameStatusDate,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.StatusDate),
				120)
				.Mask(CYRETIXMaskType.DateTime, "G")
				.DefaultPosition(1 * 250)
				.CreateColumn();

			GridViewAdapter.AddColumn(
				Properties.Resources.FileUploadColumnNameUploadReference,
				Utilities.GetMemberName<FileUploadViewObject>(x => x.UploadReference),
				220)
				.DefaultPosition(1 * 300)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Only single-row selection is allowed. Best fit stays available, while column
			// customisation, filtering and grouping are off.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = true;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.ShowRecordIndicator = false;
		}

	}
}
