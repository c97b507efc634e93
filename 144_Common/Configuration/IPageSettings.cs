using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using CYRETIX.Sequoia.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace CYRETIX.Sequoia.Reporting.Common.Configuration
{
    /// <summary>
    /// Interface definition for all page setting configurations and implementations.
    /// </summary>
    public interface IPageSettings
    {
        /// <summary>
        /// The page width used in a report (from configuration).
        /// </summary>
        string PageWidth { get; }

        /// <summary>
        /// The page height used in an report (configuration).
        /// </summary>
        string PageHeight { get; }

        /// <summary>
        /// The margin in the top used in a report (configuration).
        /// </summary>
        string MarginTop { get; }

        /// <summary>
        /// The margin on the left side used in a report (configuration).
        /// </summary>
        string MarginLeft { get; }

        /// <summary>
        /// The margin on the right side used in a report (configuration).
        /// </summary>
        string MarginRight { get; }

        /// <summary>
        /// The margin in the bottom used in a report (configuration).
        /// </summary>
        string MarginBottom { get; }

        /// <summary>
        /// The number of lines allowed in one report (configuration).
        /// </summary>
        string LinesPerPage { get; }

        /// <summary>
        /// The output type for this report.
        /// </summary>
        string OutputType { get; }

        /// <summary>
        /// The name of the report that these page settings are used.
        /// </summary>
        string ReportName { get; }

        /// <summary>
        /// Get device information of the printer
        /// </summary>
        /// <returns>The device information.</returns>
        string GetDeviceSettings();
    }
}
