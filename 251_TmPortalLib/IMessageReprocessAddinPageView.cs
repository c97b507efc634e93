/*
 * Contract for the outer page view. It has text, caption and queue-name properties. It hosts a
 * reprocess control under a display text and page identifier, and switches the active control by
 * name. It also shows a message's reprocess details and receives its presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;


namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    public interface IMessageReprocessPageView
    {
        #region Properties

        string Text { get; set; }
        string Caption { get; set; }    
        string MessageQueueName { get; set; }

        #endregion

        #region Methods
        void HostReprocessControl(Control control, string displayText, string pageIdentifier);

        void SetMessageReprocessPresenter(IMessageReprocessPagePresenter messageReprocessPagePresenter);

        void SetActiveControl(string activeControlName);

        void ShowMessageInformation(MessageReprocessInformation messageReprocessInformation);

        #endregion
    }
}
