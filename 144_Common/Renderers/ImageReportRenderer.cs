/*
 * Renders a report definition file through LocalReport into page images and returns each page as a
 * Base64 string. Render adds the data source, looks up page settings by report name, then renders.
 * The rendering callback collects one memory stream per page; these streams are encoded and then
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Reporting.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Reporting.WinForms;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	public class ImageReportRenderer : IDisposable
	{
		private readonly List<MemoryStream> m_Streams = new List<MemoryStream>();
		private readonly List<string> m_Pages = new List<string>();

		public IPageSettings PageSettings { get; private set; }

		/// <summary>
		/// m_Pages is never cleared, so a second call on the same instance appends its pages to the
		/// list it returned earlier.
		/// </summary>
		public IList<string> Render(IReportReferenceData reportReferenceData, string reportPath)
		{
			Check.ArgumentNotNull(reportReferenceData, "reportReferenceData");
			Check.ArgumentNotNullString(reportPath, "reportPath");

			//instantiate the local report and add its data source
			var localReport = new LocalReport
			{
				ReportPath = reportPath,
				EnableExternalImages = true
			};

			localReport.DataSources.Add(new ReportDataSource(reportReferenceData.ReportName, reportReferenceData.ReportDataSource));

			//get the page settings for the report
			PageSettings = GetPageSettings(reportReferenceData);

			//Kick off the rendering process
			RenderReportToImage(localReport);

			return m_Pages;
		}

		private void RenderReportToImage(LocalReport localReport)
		{
			// The output format comes from the page settings, upper-cased, and is followed by
			// their device settings fragment.
			var deviceInfo = string.Format("<DeviceInfo><OutputFormat>{0}</OutputFormat>{1}</DeviceInfo>",
				PageSettings.OutputType.ToUpper(CultureInfo.InvariantCulture),
				PageSettings.GetDeviceSettings());
			try
			{
				if (localReport != null)
				{
					Warning[] warnings;
					localReport.Render("IMAGE", deviceInfo, CreateMemoryStream, out warnings);

					foreach (var stream in m_Streams)
					{
						// ToArray copies the whole buffer regardless of position, so the streams
						// need no rewind.
						var image = Convert.ToBase64String(stream.ToArray());
						m_Pages.Add(image);
					}
				}
			}
			catch (Exception e)
			{
				// The policy decides the outcome. When it asks for a rethrow, the exception
				// propagates; otherwise it is swallowed and Render returns whatever pages were
				// already encoded.
				if (ExceptionPolicy.HandleException(e, "Reporting Engine Policy"))
					throw;
			}
			finally
			{
				// The streams are closed and cleared here, so Dispose normally finds none left.
				foreach (var stream in m_Streams)
					stream.Close();

				m_Streams.Clear();
			}
		}

		private MemoryStream CreateMemoryStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
		{
			var stream = new MemoryStream();
			m_Streams.Add(stream);
			return stream;
		}

		private static IPageSettings GetPageSettings(IReportReferenceData reportReferenceData)
		{
			var factory = new PageSettingsFactory();

			var pageSetting = factory.GetPageSettings(reportReferenceData.ReportName);

			return pageSetting;
		}

		public void Dispose()
		{
			if (m_Streams != null)
			{
				foreach (var stream in m_Streams)
				{
					stream.Close();
				}
			}
		}
	}
}
