using System.Drawing;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// This class contains bespoke information that can be provided for the new view being
    /// created for the exportable tabular report preview
    /// </summary>
    public class ExportableTabularReportPreviewServiceOptions : IExportableTabularReportPreviewServiceOptions
    {
        /// <summary>
        /// Specifies the name of the view provided when invoking the IViewService
        /// </summary>
        public string ViewName { get; set; }

        /// <summary>
        /// Specifies the caption provided when invoking the IViewService
        /// </summary>
        public string ViewCaption { get; set; }

        /// <summary>
        /// Specifies the dialog size of the view provided when invoking the IViewService
        /// </summary>
        public Size DialogSize { get; set; }

        /// <summary>
        /// Specifies the titlebar caption in view provided when invoking the IViewService
        /// </summary>
        public string TitlebarCaption { get; set; }

        /// <summary>
        /// Specifies the description in the view provided when invoking the IViewService
        /// </summary>
        public string ViewDescription { get; set; }

        /// <summary>
        /// The name of the GridBuilder that will be associated with the gridcontrol
        /// which is used to display the results
        /// </summary>
        public string GridBuilderName { get; set; }

        /// <summary>
        /// The file name for saving the current result for later investigation or comparison
        /// </summary>
        public string DefaultFileName { get; set; }
    }
}
