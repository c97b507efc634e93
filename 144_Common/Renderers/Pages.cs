/*
 * Splits a processed body into <section> blocks and packs them onto pages in order, starting a new
 * page whenever a section does not fit. It then renders every page with the total page count.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	internal class Pages
	{
		private IList<Page> m_Pages = new List<Page>();
		private string m_ReportTitle;

		internal IEnumerable<string> Render(string header, string footer, string body, int linesPerPage, string reportTitle)
		{
			m_ReportTitle = reportTitle;
			Page currentPage = NewPage(header, footer, linesPerPage);

			string[] sections = Regex.Split(body, @"(?:\r\n)?<section>(?:\r\n)(.*?)(?:\r\n)</section>(?:\r\n)?",
				RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase);

			// Split keeps the captured section text in its result. The first and last elements,
			// which are the text before the first section and after the last one, are skipped.
			for (int sectionIndex = 1; sectionIndex < (sections.Length - 1); sectionIndex++)
			{
				string section = sections[sectionIndex];

				if (!currentPage.AppendSection(section))
				{
					currentPage = NewPage(header, footer, linesPerPage);
					// A section that fails even on a fresh page cannot be paged.
					if (!currentPage.AppendSection(section))
						throw new System.ArgumentException("Section is too large to fit on a single page");
				}
			}

			foreach (Page page in m_Pages)
				yield return page.Render(m_Pages.Count);
		}

		private Page NewPage(string header, string footer, int linesPerPage)
		{
			var newPage = new Page(header, footer, linesPerPage, m_Pages.Count + 1, m_ReportTitle);

			m_Pages.Add(newPage);

			return newPage;
		}
	}
}
