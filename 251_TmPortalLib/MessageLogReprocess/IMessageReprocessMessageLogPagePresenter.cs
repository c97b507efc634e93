/*
 * Message-log variant of the control presenter; it adds its message-log view and a
 * MessageLogSelected command.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    public interface IMessageReprocessMessageLogPagePresenter : IMessageReprocessControlPresenter
    {
        #region Properties

        IMessageReprocessMessageLogPageView MessageReprocessMessageLogView { get; }
        ICommand MessageLogSelected { get; }

        #endregion
    }
}
