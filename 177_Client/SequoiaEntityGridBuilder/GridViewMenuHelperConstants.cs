/*
 * Holds the captions, format codes and file-name pieces used by GridViewMenuHelper. The format
 * codes are uppercase because PerformExport matches an uppercased extension against them as switch
 * cases, which also needs them to stay const. DefaultFileNameFormat takes the type name, a
 * two-digit day and an abbreviated month.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	internal class GridViewMenuHelperConstants {
		public const string ExportTo = "Export To";
		public const string Untitled = "Untitled";

		public const string Html = "HTML";
		public const string Pdf = "PDF";
		public const string Rtf = "RTF";
		public const string Text = "TXT";
        public const string Xls = "XLS";

		public const string Xlsx = "XLSX";
		public const string Xml = "XML";

		public const string HtmlFile = "HTML File...";
		public const string PdfFile = "PDF File...";
		public const string RtfFile = "Rich Text File...";
		public const string TextFile = "Text File...";
		public const string XlsFile = "Microsoft Excel File...";

		public const string XlsxFile = "Microsoft Excel File...";
		public const string XmlFile = "XML File...";

		public const string DefaultFileNameFormat = "{0}List_{1}{2}";

		public const char Char0 = '0';
		public const string FormatMonthName = "MMM";

		public const string FilesOfType = " |*.";
	}
}
