/*
 * Adds an Export To submenu to a grid's context menu and carries out the export when one of its
 * entries is clicked. ConfigureGridView builds five entries: HTML, PDF, RTF, text and XLS. Each
 * entry is tagged with an ExportToInfo that holds the grid control, a lowercase extension and the
 * entity type. The shared click handler reads that tag back and shows a save dialog prefilled with
 * a date-stamped name. PerformExport then picks the grid export method from the extension and
 * opens the written file. Failures during export or opening are logged at debug level and not
 * rethrown.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;

using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;

using DXMenuItem = DevExpress.Utils.Menu.DXMenuItem;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	public static class GridViewMenuHelper {
		private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public static void ConfigureGridView(GridViewMenu gridViewMenu, Type type) {
			// A null menu or type leaves the menu unchanged, and no submenu is added.
			if (gridViewMenu == null || type == null) {
				return;
			}

			GridControl gridControl = gridViewMenu.View.GridControl;

			// BeginGroup is true only when the menu already has items, so the export entries start
			// their own group after them.
			var exportToSubMenuItem = new DXSubMenuItem(GridViewMenuHelperConstants.ExportTo) { BeginGroup = gridViewMenu.Items.Count > 0 };
			AddSubMenuItem(exportToSubMenuItem
			               , GridViewMenuHelperConstants.HtmlFile
			               , new ExportToInfo(gridControl, GridViewMenuHelperConstants.Html.ToLower(), type));

			AddSubMenuItem(exportToSubMenuItem
			               , GridViewMenuHelperConstants.PdfFile
			               , new ExportToInfo(gridControl, GridViewMenuHelperConstants.Pdf.ToLower(), type));

			AddSubMenuItem(exportToSubMenuItem
			               , GridViewMenuHelperConstants.RtfFile
			               , new ExportToInfo(gridControl, GridViewMenuHelperConstants.Rtf.ToLower(), type));

			AddSubMenuItem(exportToSubMenuItem
			               , GridViewMenuHelperConstants.TextFile
			               , new ExportToInfo(gridControl, GridViewMenuHelperConstants.Text.ToLower(), type));
			AddSubMenuItem(exportToSubMenuItem
						   , GridViewMenuHelperConstants.XlsFile
						   , new ExportToInfo(gridControl, GridViewMenuHelperConstants.Xls.ToLower(), type));

			gridViewMenu.Items.Add(exportToSubMenuItem);
		}

		private static void AddSubMenuItem(DXSubMenuItem subMenuItem, string caption, ExportToInfo exportToInfo) {
			var dxMenuItem = new DXMenuItem(caption) { Tag = exportToInfo };
			subMenuItem.Items.Add(dxMenuItem);
			// Every entry shares this one static handler. The entry's Tag is what tells the
			// handler which format and grid to use.
			dxMenuItem.Click += ExportMenuItemClickHandler;
		}

		public static void ExportMenuItemClickHandler(Object sender, EventArgs e) {
			var subMenuItem = sender as DXMenuItem;
			if (subMenuItem == null) {
				return;
			}

			var exportToInfo = subMenuItem.Tag as ExportToInfo;
			// Entries without an ExportToInfo tag or extension are ignored, so nothing happens for
			// other menu items.
			if (exportToInfo == null || exportToInfo.FileExtension == null) {
				return;
			}

			ShowSaveDialog(subMenuItem.Caption, exportToInfo);
		}

		private static void ShowSaveDialog(string caption, ExportToInfo exportToInfo) {
			string defFileName = GenerateDefaultFileName(exportToInfo.ObjectType);
			// The filter is the caption plus " |*." plus the extension, e.g. "PDF File... |*.pdf".
			// With AddExtension, a name typed without an extension gets DefaultExt.
			var saveFileDialog = new SaveFileDialog {
				Title = GridViewMenuHelperConstants.ExportTo + caption
			    , AddExtension = true
			    , DefaultExt = exportToInfo.FileExtension
			    , FileName = defFileName
                , Filter = caption + GridViewMenuHelperConstants.FilesOfType + exportToInfo.FileExtension
			};

			// Cancelling the dialog skips the export entirely.
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				PerformExport(exportToInfo.FileExtension, saveFileDialog.FileName, exportToInfo.GridControl);
			}
		}

		private static void PerformExport(string fileExtension, string fileName, GridControl gridControl) {
			try {
				// Extensions arrive lowercase from ConfigureGridView and are uppercased here to
				// match the constants; for example "xls" becomes "XLS".
				switch (fileExtension.ToUpper()) {
					case GridViewMenuHelperConstants.Html:
						gridControl.ExportToHtml(fileName);
						break;
					case GridViewMenuHelperConstants.Pdf:
						gridControl.ExportToPdf(fileName);
						break;
					case GridViewMenuHelperConstants.Rtf:
						gridControl.ExportToRtf(fileName);
						break;
					case GridViewMenuHelperConstants.Text:
						gridControl.ExportToText(fileName);
						break;
					case GridViewMenuHelperConstants.Xls:
						// XLS export passes TextExportMode.Value, so cells are written as their
						// values rather than as display text.
						gridControl.ExportToXls(fileName, new DevExpress.XtraPrinting.XlsExportOptions(DevExpress.XtraPrinting.TextExportMode.Value));
						break;
					default:
						// An unknown extension returns without exporting or opening anything.
						return;
				}

				OpenFile(fileName);
			} catch (Exception logEx) {
				m_Logger.DebugFormat("Error: {0}", logEx);
			}
		}

		private static void OpenFile(string fileName) {
			// Passes the file path to Process.Start so the exported file is opened right after it
			// is written.
			Process.Start(fileName);
		}


		private static string GenerateDefaultFileName(Type type) {
			if (type == null || string.IsNullOrEmpty(type.Name)) {
				return GridViewMenuHelperConstants.Untitled;
			}

			// For type Customer on 5 March with an English culture, this yields
			// "CustomerList_05Mar". The day is padded to two digits, and the month uses the
			// current culture's abbreviation.
			return string.Format(GridViewMenuHelperConstants.DefaultFileNameFormat
			                     , type.Name
			                     , DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, GridViewMenuHelperConstants.Char0)
			                     , DateTime.Now.ToString(GridViewMenuHelperConstants.FormatMonthName));
		}
	}
}
