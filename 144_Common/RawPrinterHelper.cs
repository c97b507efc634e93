using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using Microsoft.Reporting.WinForms;


namespace CYRETIX.Sequoia.Reporting.Common
{
	/// <summary>
	/// Class to provide support for sending pre-formatted files and strings to a printer
	/// </summary>
	[Serializable]
	public static class RawPrinterHelper
	{
		#region Remote printing

		/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
		/// <param name="fileName">The File name of the file to print.</param>
		public static bool SendFileToPrinter(string printerName, string fileName)
		{
			return RdlcTextPrinterHelper.SendFileToPrinter(printerName, fileName);
		}


		/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
		/// <param name="contentToPrint">The text to print.</param>
		/// <param name="reportName">Used in the underlying Win32 print routines. Inpsection of the Print Spooler will reveal this Job Title.</param>
		public static bool SendStringToPrinter(string printerName, string contentToPrint, string reportName)
		{
			return RdlcTextPrinterHelper.SendStringToPrinter(printerName, contentToPrint, reportName);
		}
		#endregion
	}


	/// <summary>
	/// Print data to a printer by piping it through an RDLC
	/// </summary>
	internal class RdlcTextPrinterHelper
	{
		/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
		/// <param name="fileName">The File name of the file to print.</param>
		public static bool SendFileToPrinter(string printerName, string fileName)
		{
			string printContent = null;
			// Open the file.
			using (var reader = File.OpenText(fileName))
			{
				try
				{
					printContent = reader.ReadToEnd();
				}
				catch (IOException)
				{
					// Swallow it ; print nothing
					return false;
				}
			}

			// Send the file to the printer
			if (string.IsNullOrEmpty(printContent))
				return false;

			string reportName = System.IO.Path.GetFileName(fileName);
			return RdlcTextPrinterHelper.SendStringToPrinter(printerName, printContent, reportName);
		}

		/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
		/// <param name="contentToPrint">The text to print.</param>
		/// <param name="reportName">Used in the underlying Win32 print routines. Inpsection of the Print Spooler will reveal this Job Title.</param>
		public static bool SendStringToPrinter(string printerName, string contentToPrint, string reportName)
		{
			using (var printer = new RdlcPrinter())
			{
				printer.BeginPrint(printerName, contentToPrint, reportName);
			}

			return true;
		}

		/// <summary>
		/// Local helper class. It works via the LocalReport class from Microsoft.Reporting.WinForms to assist printing, and handles paging
		/// </summary>
		/// <remarks>The rdlc template is BasicTextReport.rdlc; the content is passed to it as the "Lines" parameter.
		/// The report is rendered to in-memory EMF pages which are then printed page by page.
		/// The content lines passed in can represent a multipage document.</remarks>
		private class RdlcPrinter : IDisposable
		{
			private int m_CurrentPageIndex = 0;
			private IList<Stream> m_Streams;


			/// <summary>
			/// We must render the report into an in-memory list of streams 
			/// </summary>
			private void ExportToStreams(LocalReport report)
			{
				string deviceInfo =
					"<DeviceInfo>" +
					"  <OutputFormat>EMF</OutputFormat>" +
					"  <PageWidth>8.5in</PageWidth>" +
					"  <PageHeight>11in</PageHeight>" +
					"  <MarginTop>0.25in</MarginTop>" +
					"  <MarginLeft>0.25in</MarginLeft>" +
					"  <MarginRight>0.25in</MarginRight>" +
					"  <MarginBottom>0.25in</MarginBottom>" +
					"</DeviceInfo>";

				this.m_Streams = new List<Stream>();
				Warning[] warnings;
				report.Render("Image", deviceInfo,
					new CreateStreamCallback(this.CreateStream), out warnings);

				foreach (var stream in this.m_Streams)
					stream.Position = 0;
			}

			/// <summary>
			/// The callback that gets us our memory streams to write to
			/// </summary>
			private Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
				string mimeType, bool willSeek)
			{
				Stream stream = new MemoryStream();
				this.m_Streams.Add(stream);
				return stream;
			}

			/// <summary>
			/// Callback used by the printer to read the next page. 
			/// <para />
			/// Which in RDLC printing becomes just a rinse-repeat until the entire RDLC is written (all pages)
			/// </summary>
			private void PrintPage(object sender, PrintPageEventArgs ev)
			{
				var pageMetafile = new Metafile(this.m_Streams[this.m_CurrentPageIndex]);

				ev.Graphics.DrawImage(pageMetafile, ev.PageBounds);
				++m_CurrentPageIndex;
				ev.HasMorePages = (m_CurrentPageIndex < m_Streams.Count);
			}

			/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
			private void Print(string printerName)
			{
				if (this.m_Streams == null || this.m_Streams.Count == 0)
					return;

				var printDoc = new PrintDocument();
				printDoc.PrinterSettings.PrinterName = printerName;
				if (!printDoc.PrinterSettings.IsValid)
				{
					string msg = string.Format("Can't find printer \"{0}\".", printerName);
					throw new InvalidOperationException(msg);
				}

				// Attach delegate sets up initial data read and assignment
				printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
				printDoc.Print();
			}

			/// <summary>
			/// Always dispose!
			/// </summary>
			public void Dispose()
			{
				if (m_Streams != null)
				{
					foreach (Stream stream in m_Streams)
						stream.Close();
					m_Streams = null;
				}
			}

			/// <param name="printerName">The name of the printer to print to. Can be obtained by inspecting <see cref="PrinterSettings.InstalledPrinters" /></param>
			/// <param name="contentToPrint">The text to print.</param>
			/// <param name="reportName">Used in the underlying Win32 print routines. Inpsection of the Print Spooler will reveal this Job Title.</param>
			internal void BeginPrint(string printerName, string contentToPrint, string reportName)
			{
				LocalReport report = new LocalReport();
				report.ReportEmbeddedResource = "CYRETIX.Sequoia.Reporting.Common.BasicTextReport.rdlc";
				var param = new ReportParameter() { Name = "Lines" };
				param.Values.Add(contentToPrint);
				report.SetParameters(param);

				ExportToStreams(report);

				m_CurrentPageIndex = 0;
				this.Print(printerName);
			}
		}
	}
}
