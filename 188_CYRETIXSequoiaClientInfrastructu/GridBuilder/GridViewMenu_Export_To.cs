/*
 * Adds an "Export To" submenu to a grid's context menu, then writes the grid to a file when one of
 * its items is clicked. ConfigureGridView builds one menu item per format and stores an
 * ExportToInfo in each item's Tag. The shared click handler reads that Tag back and opens a save
 * dialog with a name built from the displayed type and today's date. If the user confirms,
 * PerformExport picks the matching export call, opens the written file, and logs any exception
 * instead of raising it. Format codes are stored lower-case in the Tag and upper-cased again to
 * match the constants in the switch.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using CYRETIX.Common.Logging;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.Windows.Forms;


namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
	public static class GridViewMenuHelper
	{
		/// <summary>
		/// Created in a static field initializer, so GetCurrentMethod returns the type's static
		/// constructor, and its DeclaringType names this class for the logger.
		/// </summary>
		private static readonly ILoggingService m_Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		///<summary>
		/// Adds an 'Export To' sub menu to the grid view menu, with one item for each supported file type.
		///</summary>
		///<param name="gridViewMenu">The instance of GridViewMenu that needs configuring</param>
		///<param name="type"> Type of object being displayed in Grid</param>
		public static void ConfigureGridView(GridViewMenu gridViewMenu, Type type)
		{
			// A null menu or type leaves the menu unchanged rather than throwing.
			if (gridViewMenu == null || type == null)
			{
				return;
			}

			// Every export item targets this one grid control, taken from the view that owns the
			// menu.
			GridControl gridControl = gridViewMenu.View.GridControl;

			// A separator (BeginGroup) is drawn only when the menu already holds items, so an
			// otherwise empty menu does not start with a divider.
			DXSubMenuItem subMenuItem = new DXSubMenuItem("Export To") { BeginGroup = gridViewMenu.Items.Count > 0 };
			// Each extension is stored lower-case, for example "pdf"; PerformExport upper-cases it
			// again before matching.
			AddSubMenuItem(subMenuItem, GridViewMenuHelperConstants.HtmlFile,
				new ExportToInfo(gridControl, GridViewMenuHelperConstants.Html.ToLower(), type));
			AddSubMenuItem(subMenuItem, GridViewMenuHelperConstants.PdfFile,
				new ExportToInfo(gridControl, GridViewMenuHelperConstants.Pdf.ToLower(), type));
			AddSubMenuItem(subMenuItem, GridViewMenuHelperConstants.RtfFile,
				new ExportToInfo(gridControl, GridViewMenuHelperConstants.Rtf.ToLower(), type));
			AddSubMenuItem(subMenuItem, GridViewMenuHelperConstants.TextFile,
				new ExportToInfo(gridControl, GridViewMenuHelperConstants.Text.ToLower(), type));
			AddSubMenuItem(subMenuItem, GridViewMenuHelperConstants.XlsFile,
				new ExportToInfo(gridControl, GridViewMenuHelperConstants.Xls.ToLower(), type));

			gridViewMenu.Items.Add(subMenuItem);
		}

		// Adds a new sub menu item to specified MenuItem
		private static void AddSubMenuItem(DXSubMenuItem subMenuItem, string caption, ExportToInfo exportToInfo)
		{
			// The Tag is how the static click handler later finds the grid, extension and type for
			// this item.
			DXMenuItem menuItem = new DXMenuItem(caption) { Tag = exportToInfo };
			subMenuItem.Items.Add(menuItem);
			menuItem.Click += ExportMenuItemClickHandler;
		}

		/// <summary>
		/// Shows the save dialog for the export item that was clicked.
		/// </summary>
		public static void ExportMenuItemClickHandler(object sender, EventArgs e)
		{
			DXMenuItem menuItem = sender as DXMenuItem;
			if (menuItem == null)
			{
				return;
			}

			// Items whose Tag is not an ExportToInfo, or that have no extension, are ignored, so
			// no dialog appears for them.
			ExportToInfo exportToInfo = menuItem.Tag as ExportToInfo;
			if (exportToInfo == null || exportToInfo.FileExtension == null)
			{
				return;
			}
			ShowSaveDialog(menuItem.Caption, exportToInfo);
		}

		private static void ShowSaveDialog(string caption, ExportToInfo exportToInfo)
		{
			string defaultFile = GenerateDefaultFileName(exportToInfo.ObjectType);
			// For the PDF item the filter becomes "PDF File... |*.pdf", and AddExtension appends
			// ".pdf" when the user types a bare name.
			SaveFileDialog saveDialog = new SaveFileDialog
											{
												Title = GridViewMenuHelperConstants.ExportTo + caption,
												AddExtension = true,
												DefaultExt = exportToInfo.FileExtension,
												FileName = defaultFile,
												Filter = caption + GridViewMenuHelperConstants.FilesOfType + exportToInfo.FileExtension
											};

			// Cancelling the dialog skips the export entirely.
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				PerformExport(exportToInfo.FileExtension, saveDialog.FileName, exportToInfo.GridControl);
			}
		}

		private static void PerformExport(string fileExtension, string fileName, GridControl gridControl)
		{
			try
			{
				// Matching is case-insensitive: "pdf" upper-cases to "PDF" and hits the Pdf case.
				switch (fileExtension.ToUpper())
				{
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
						// TextExportMode.Value writes cell values rather than their display text
						// into the spreadsheet.
						gridControl.ExportToXls(fileName, new XlsExportOptions(TextExportMode.Value));
						break;
					// An unknown extension returns before OpenFile, so nothing is written or
					// opened.
					default:
						return;
				}
				// Reached only after an export call returned without throwing.
				OpenFile(fileName);
			}
			catch (Exception ex)
			{
				// Export and open failures are only logged at debug level; the user gets no
				// message.
				m_Logger.DebugFormat("Error: {0}", ex);
			}
		}

		private static void OpenFile(string fileName)
		{
			Process.Start(fileName);
		}

		private static string GenerateDefaultFileName(Type type)
		{
			// Falls back to "Untitled" when there is no usable type name.
			if (type == null || string.IsNullOrEmpty(type.Name))
			{
				return GridViewMenuHelperConstants.Untitled;
			}

			// For a type named Order on the 5th of the month this gives "OrderList_05" plus the
			// current culture's abbreviated month, such as "OrderList_05Mar".
			return string.Format(GridViewMenuHelperConstants.DefaultFileNameFormat, type.Name,
								 DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, GridViewMenuHelperConstants.Char0),
								 DateTime.Now.ToString(GridViewMenuHelperConstants.FormatMonthName));
		}
	}

	/// <summary>
	/// The format codes are upper-case because PerformExport upper-cases the stored extension
	/// before matching these cases.
	/// </summary>
	internal class GridViewMenuHelperConstants
	{
		public const string ExportTo = "Export To";
		public const string Untitled = "Untitled";
		public const string Html = "HTML";
		public const string Pdf = "PDF";
		public const string Rtf = "RTF";
		public const string Text = "TXT";
		public const string Xls = "XLS";
		public const string Xlsx = "xlsx";
		public const string Xml = "XML";

		public const string HtmlFile = "HTML File...";
		public const string PdfFile = "PDF File...";
		public const string RtfFile = "Rich Text File...";
		public const string TextFile = "Text File...";
		public const string XlsFile = "Microsoft Excel File...";
		public const string XlsxFile = "Microsoft Excel File...";
		public const string XmlFile = "XML File...";

		/// <summary>
		/// The placeholders are type name, two-digit day and abbreviated month, with no separator
		/// between day and month.
		/// </summary>
		public const string DefaultFileNameFormat = "{0}List_{1}{2}";
		public const char Char0 = '0';
		public const string FormatMonthName = "MMM";

		public const string FilesOfType = " |*.";
	}
}
