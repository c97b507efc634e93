using System.Diagnostics.CodeAnalysis;

[assembly:
    SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "Type", Scope = "member", Target = "CYRETIX.Sequoia.Reporting.Common.ReportingCommonConstants.#RawPrintDataType",
        Justification = "Keeping PLIP naming convention")]
[assembly:
    SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily",
        Scope = "member", Target = "CYRETIX.Sequoia.Reporting.Common.ReportingCommonConstants.#EmptyDefaultConfigurationValue",
        Justification = "Value set explicitly to make intention clear.")]
[assembly:
    SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "obj", Scope = "member", Target = "CYRETIX.Sequoia.Reporting.Common.ReportingCommonConstants.#RequestReportGenerationEventName",
        Justification = "Variable name given to maintain consistency with Event.")]
[assembly:
    SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames",
        MessageId = "obj", Scope = "member", Target = "CYRETIX.Sequoia.Reporting.Common.ReportingCommonConstants.#PublishReportForPrintingEventName",
        Justification = "Variable name given to maintain consistency with Event.")]

namespace CYRETIX.Sequoia.Reporting.Common
{
    /// <summary>
    /// Constants used through-out the reporting common project.
    /// </summary>
    public static class ReportingCommonConstants
    {
        /// <summary>
        /// Print data in raw mode.
        /// </summary>
        internal const string RawPrintDataType = "RAW";

        /// <summary>
        /// The name of the event log to write crash information to.
        /// </summary>
        internal const string EventLogName = "Application";

        /// <summary>
        /// The name of the sequoia client that outputs the event log messages.
        /// </summary>
        internal const string SequoiaClientName = "Print Client";

        /// <summary>
        /// Custom window api specific message code
        /// </summary>
        internal const string WindowsApiError = "Windows API Error code {0} occurred.";

        /// <summary>
        /// win spool DLL
        /// </summary>
        internal const string WinSpool = "winspool.Drv";

        /// <summary>
        /// Device information used in the rendering extension.
        /// </summary>
        internal const string DeviceInfo = "<DeviceInfo><OutputFormat>{0}</OutputFormat>{1}</DeviceInfo>";

        /// <summary>
        /// Device information image type.
        /// </summary>
        internal const string ImageType = "IMAGE";

        /// <summary>
        /// Exception policy for managing reporting engine exceptions.
        /// </summary>
        internal const string ReportingEngineExceptionPolicy = "Reporting Engine Policy";

        /// <summary>
        /// Exception policy for managing exceptions occurring when printing.
        /// </summary>
        internal const string PageSettingExceptionPolicy = "Page Settings Policy";

        /// <summary>
        /// Name of the section in the app config for the page settings configuration.
        /// </summary>
        internal const string ReportEngineConfigurationSectionName = "reportEngine";

        /// <summary>
        /// Page settings collection name
        /// </summary>
        internal const string PageSettingsCollectionName = "pageSettings";

        /// <summary>
        /// Page setting name attribute for a report engine configuration section
        /// </summary>
        internal const string PageSettingNameConfiguration = "name";

        /// <summary>
        /// The default (empty) value for a configuration setting value 
        /// </summary>
        internal const string EmptyDefaultConfigurationValue = "";

        /// <summary>
        /// The name of the page width configuration setting.
        /// </summary>
        internal const string PageWidth = "pageWidth";

        /// <summary>
        /// The default page width.
        /// </summary>
        internal const string DefaultWidth = "21cm";

        /// <summary>
        /// The name of the page height configuration setting.
        /// </summary>
        internal const string PageHeight = "pageHeight";

        /// <summary>
        /// The default page height.
        /// </summary>
        internal const string DefaultHeight = "29.5cm";

        /// <summary>
        /// The name of the margin top configuration setting.
        /// </summary>
        internal const string MarginTop = "marginTop";

        /// <summary>
        /// The default top margin.
        /// </summary>
        internal const string DefaultTopMargin = "0.8cm";
        /// <summary>
        /// The name of the margin left configuration setting.
        /// </summary>
        internal const string MarginLeft = "marginLeft";

        /// <summary>
        /// The default left margin.
        /// </summary>
        internal const string DefaultLeftMargin = "1cm";

        /// <summary>
        /// The name of the margin right configuration setting.
        /// </summary>
        internal const string MarginRight = "marginRight";

        /// <summary>
        /// The default right margin.
        /// </summary>
        internal const string DefaultRightMargin = "1cm";
        /// <summary>
        /// The name of the margin bottom configuration setting.
        /// </summary>
        internal const string MarginBottom = "marginBottom";

        /// <summary>
        /// The default bottom margin.
        /// </summary>
        internal const string DefaultBottomMargin = "0.8cm";

        /// <summary>
        /// The name of the output type configuration setting.
        /// </summary>
        internal const string OutputType = "outputType";

        /// <summary>
        /// The default output type.
        /// </summary>
        internal const string DefaultOutputType = "EMF";

        /// <summary>
        /// The JPEG image output type.
        /// </summary>
        internal const string JpegOutputType = "JPEG";

        /// <summary>
        /// The PNG image output type.
        /// </summary>
        internal const string PngOutputType = "PNG";

        /// <summary>
        /// The name of the lines per page configuration setting.
        /// </summary>
        internal const string LinesPerPage = "linesPerPage";

        /// <summary>
        /// The default linesper page.
        /// </summary>
        internal const string DefaultLinesPerPage = "70";
        /// <summary>
        /// Warning to say application configuration could not be opened
        /// </summary>
        internal const string UnableToOpenPageSettingsConfiguration =
            "Could not open application configuration, returning default page size";
        /// <summary>
        /// The name of the report engine policy in Enterprise service bus messages.
        /// </summary>
        public const string ReportEngineName = "reportEngine";
        /// <summary>
        /// The name of the event published to request report generation.
        /// </summary>
        public const string RequestReportGenerationEventName = "requestReportGeneration";
        /// <summary>
        /// The name of the event published to request printing of a report.
        /// </summary>
        public const string PublishReportForPrintingEventName = "publishReport";
    }
}
