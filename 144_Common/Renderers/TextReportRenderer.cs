/*
 * Turns a text template with <header>, <footer> and <body> sections into an array of page strings.
 * Each section is extracted and its tags are filled from Tags. Pages then packs the body sections
 * onto pages framed by the header and footer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	public class TextReportRenderer
	{
		private string m_Header;
		private string m_Footer;
		private string m_Body;

		public IDictionary<string, object> Tags { get; set; }

		public TextReportRenderer()
		{
			this.Tags = new Dictionary<string, object>();
		}

		public string[] Render(Stream templateStream)
		{
			return Render(templateStream, 70);
		}

		public string[] Render(Stream templateStream, int linesPerPage)
		{
			string reportTemplate;
			// Disposing the reader also closes the caller's stream. Tabs become four spaces so
			// that each character counts as one column for tag widths.
			using (var sr = new StreamReader(templateStream))
				reportTemplate = sr.ReadToEnd().Replace("\t", "    ");

			this.m_Header = ExtractSection("header", reportTemplate);
			this.m_Footer = ExtractSection("footer", reportTemplate);
			this.m_Body = ExtractSection("body", reportTemplate);

			// Header and footer are optional and stay null when absent.
			if (string.IsNullOrEmpty(this.m_Body))
			{
				throw new InvalidDataException("Template does not contain a <body> </body> section");
			}

			this.m_Header = new DataTagProcessor(this.Tags).Process(this.m_Header);
			this.m_Footer = new DataTagProcessor(this.Tags).Process(this.m_Footer);
			this.m_Body = new DataTagProcessor(this.Tags).Process(this.m_Body);

			return RenderToString(linesPerPage).ToArray();
		}

		private IEnumerable<string> RenderToString(int linesPerPage)
		{
			var title = this.Tags.GetValue("reporttitle");
			string reportTitle = title == null ? null : title.ToString();

			var result = new Pages().Render(this.m_Header, this.m_Footer, this.m_Body, linesPerPage, reportTitle);

			return result;
		}

		private string ExtractSection(string tagName, string reportTemplate)
		{
			// Only the first match counts. It needs a CRLF directly after the opening tag and
			// directly before the closing tag.
			string expression = string.Format(@"<{0}\>(?:\r\n)(.*?)(?:\r\n)<\/{0}\>", tagName);

			var sectionMatches = Regex.Matches(reportTemplate, expression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);
			foreach (Match match in sectionMatches)
			{
				return RemoveTags(match.Value);
			}

			return null;
		}

		private string RemoveTags(string section)
		{
			// For "<header>\r\nABC\r\n</header>", start is 7 + 3 = 10 and end is 15 - 2 = 13,
			// giving "ABC" without the surrounding line breaks.
			var start = (section.IndexOf(">") + 3);
			var end = section.LastIndexOf("<") - 2;
			return section.Substring(start, end - start);
		}
	}
}
