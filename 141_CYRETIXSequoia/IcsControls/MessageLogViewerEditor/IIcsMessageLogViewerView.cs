/*
 * Declares the internal message log view. It hosts a grid and another control, initialises an XML
 * content control, and shows or hides that control and the view-XML button.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal interface IIcsMessageLogViewerView : IBaseAsynchronousDataView
    {
        void SetPresenter(IIcsMessageLogViewerPresenter presenter);

        void SetGrid(object gridToHost);

        void SetHostedControl(object cdsMessageDetailView);

        void InitialiseXmlMessageContentControl(object control);

        void ToggleXmlMessageContentControl(bool isVisible);

        void ToggleViewXmlMessageButton(bool isVisible);
    }
}
