using System.IO;
using System.Windows;
using System.Windows.Forms.Integration;

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
    /// <summary>
    /// Written for the build (the tariff browser's XAML places it): hosts the WinForms PDF viewer in a WPF window and
    /// shows the PDF document bound to <see cref="PdfStream"/>.
    /// </summary>
    public class PdfViewWpfHost : WindowsFormsHost
    {
        public static readonly DependencyProperty PdfStreamProperty = DependencyProperty.Register(
            "PdfStream", typeof(Stream), typeof(PdfViewWpfHost), new PropertyMetadata(null, OnPdfStreamChanged));

        public PdfViewWpfHost()
        {
            Child = new PdfViewWinformHost();
        }

        public Stream PdfStream
        {
            get { return (Stream)GetValue(PdfStreamProperty); }
            set { SetValue(PdfStreamProperty, value); }
        }

        private static void OnPdfStreamChanged(DependencyObject host, DependencyPropertyChangedEventArgs e)
        {
            var stream = e.NewValue as Stream;
            if (stream != null)
                ((PdfViewWinformHost)((PdfViewWpfHost)host).Child).LoadFile(stream, Path.GetTempFileName());
        }
    }
}
