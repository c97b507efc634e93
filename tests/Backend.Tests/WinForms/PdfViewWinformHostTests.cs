using System.IO;
using System.Text;
using CYRETIX.Sequoia.Controls.Wpf.PdfControl;
using Xunit;

namespace Backend.Tests.WinForms
{
  [Collection("Windows Forms")]
  public class PdfViewWinformHostTests
  {
    const string TwoPagePdf = "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >> endobj\n"
      + "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >> endobj\n4 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >> endobj\n"
      + "trailer << /Root 1 0 R >>\n%%EOF";

    [Fact]
    public void LoadsAPdfFileAndRefusesAnythingElse()
    {
      var pdf = Path.GetTempFileName();
      var text = Path.GetTempFileName();
      File.WriteAllText(pdf, TwoPagePdf);
      File.WriteAllText(text, "not a pdf");
      using (var host = new PdfViewWinformHost())
      {
        Assert.True(host.LoadFile(pdf));
        Assert.False(host.LoadFile(text));
      }
      File.Delete(pdf);
      File.Delete(text);
    }

    [Fact]
    public void LoadsAPdfFromAStreamThroughACachedFile()
    {
      var cached = Path.GetTempFileName();
      using (var host = new PdfViewWinformHost())
      using (var pdf = new MemoryStream(Encoding.ASCII.GetBytes(TwoPagePdf)))
      {
        Assert.True(host.LoadFile(pdf, cached));
      }
      File.Delete(cached);
    }
  }
}
