using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    /// <summary>
    /// The interface defining the OceanDocumentationEditor view
    /// </summary>
    public interface IOceanDocumentationEditorView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, 
                                                    IBaseAsynchronousDataView, ISequoiaView
    {
        /// <summary>
        /// Sets up the datasource for this view
        /// </summary>
        /// <param name="presenter">The <see cref="IOceanDocumentationEditorPresenter"/> to use with this view</param>
        void SetupPresenter(IOceanDocumentationEditorPresenter presenter);

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        bool Validate();

        /// <summary>
        /// Toggles the visibility and enabled state of report options as determined by the Report SystemCode
        /// </summary>
        /// <param name="reportOptions">An options flag</param>
        void ToggleReportOptions(OceanDocumentReportOptions reportOptions);

        void SetDimensionsOnShippingInformation(string formattedDimensions);
    }
}
