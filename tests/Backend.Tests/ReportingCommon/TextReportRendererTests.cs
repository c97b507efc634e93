/*
 * Checks TextReportRenderer on a template with header, footer and body blocks and tags of the form
 * <name|width>. Tag values are padded to their width, and the header receives the page number and
 * page total. The body holds two sections, and rendering with 4 yields two pages, the second
 * section on page two.
 */
using System.IO;
using System.Text;
using CYRETIX.Sequoia.Reporting.Common.Renderers;
using Xunit;

namespace Backend.Tests.ReportingCommon
{
    public class TextReportRendererTests
    {
        [Fact]
        public void TextTemplateIsFilledAndSplitIntoPagesBySection()
        {
            // text reports for line printers: tags are filled in, and sections that do not fit start a new page
            const string template = "<header>\r\nPage <pageref|2> of <pagetot|2>\r\n</header>\r\n<footer>\r\n<endofreport|30>\r\n</footer>\r\n" +
                                    "<body>\r\n<section>\r\nName: <name|10>\r\nLine2\r\n</section>\r\n<section>\r\nSecond\r\n</section>\r\n</body>";
            var renderer = new TextReportRenderer();
            renderer.Tags["Name"] = "Bob";
            renderer.Tags["ReportTitle"] = "Tariff";

            // The template is read from a stream and rendered with 4.
            var pages = renderer.Render(new MemoryStream(Encoding.UTF8.GetBytes(template)), 4);

            Assert.Equal(2, pages.Length);
            Assert.Contains("Page 1  of 2", pages[0]);
            // <name|10> pads "Bob" to ten characters, adding seven spaces; <pageref|2> likewise
            // gives "1 " in "Page 1  of 2".
            Assert.Contains("Name: Bob       ", pages[0]);
            // The footer's end-of-report tag prints CONTINUED on a page the report goes on from,
            // and END OF REPORT with the ReportTitle tag on the last page.
            Assert.Contains("CONTINUED", pages[0]);
            Assert.DoesNotContain("Second", pages[0]);
            Assert.Contains("Page 2  of 2", pages[1]);
            Assert.Contains("Second", pages[1]);
            Assert.Contains("END OF REPORT Tariff", pages[1]);
        }
    }
}
