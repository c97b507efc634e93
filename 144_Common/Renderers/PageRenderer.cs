using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	internal class Page
	{
		private List<string> m_Body;
		private string m_Header;
		private string m_Footer;
		private int m_AvailableContentLinesPerPage;
		private string m_ReportTitle;

		internal int PageNumber { get; private set; }

		internal Page(string header, string footer, int linesPerPage, int pageNumber, string reportTitle)
		{
			Clear();

			m_Header = header;
			m_Footer = footer;
			m_ReportTitle = reportTitle;
			PageNumber = pageNumber;
			m_AvailableContentLinesPerPage = linesPerPage - (m_Header.LineCount() + m_Footer.LineCount());
		}

		public void Clear()
		{
			m_Body = new List<string>();
		}

		public int LinesRemaining()
		{
			return m_AvailableContentLinesPerPage - m_Body.Count;
		}

		public bool CanAddSection(ref string[] lines)
		{
			int linesRemaining = LinesRemaining();

			//if there are sufficient lines remaining on the page, carry on
			if (linesRemaining >= lines.Length)
				return true;

			//if our remaining space is insufficient for the section, check that we're not cutting off a line of content
			for (int i = linesRemaining; i < lines.Length; i++)
			{
				if (!string.IsNullOrEmpty(lines[i]))
					return false;
			}

			//there is only trailing white space that we can trim off the section - do it now
			lines = lines.Take(linesRemaining).ToArray();
			return true;
		}

		public bool AppendSection(string section)
		{
			if (string.IsNullOrEmpty(section))
				return true;

			string[] lines = section.ToLines().ToArray();

			if (!CanAddSection(ref lines))
				return false;

			m_Body.AddRange(lines);
			return true;
		}

		public string Render(int totalPages)
		{
			var page = new StringBuilder();

			if (!string.IsNullOrEmpty(m_Header))
			{
				page.AppendLine(RenderPageReference(m_Header, totalPages));
			}

			foreach (var line in m_Body)
				page.AppendLine(line);

			if (!string.IsNullOrEmpty(m_Footer))
			{
				page.Append(RenderPageReference(m_Footer, totalPages));
			}

			return page.ToString();
		}

		private string RenderPageReference(string text, int totalPages)
		{
			var tags = new Dictionary<string, object>();

			tags.Add("pageref", PageNumber);
			tags.Add("pagetot", totalPages);

			if (!string.IsNullOrEmpty(m_ReportTitle))
				tags.Add("endofreport", string.Format(PageNumber == totalPages ? "END OF REPORT {0}" : "CONTINUED", m_ReportTitle));

			return new DataTagProcessor(tags).Process(text);
		}
	}
}
