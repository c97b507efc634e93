/*
 * Declares the internal view that displays an XML message string.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
    internal interface IIcsXmlMessageContentView : IBaseAsynchronousDataView
    {
        void SetPresenter(IIcsXmlMessageContentPresenter presenter);

        void SetXmlMessageContent(string xmlMessage);

        /// <summary>
        /// An inherited public Visible property, such as a Windows Forms control's, satisfies this
        /// member.
        /// </summary>
        bool Visible { get; set; }
    }
}
