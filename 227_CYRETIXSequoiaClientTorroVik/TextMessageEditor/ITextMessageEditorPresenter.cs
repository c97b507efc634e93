/*
 * Contract for the presenter of a text message editor: it owns the view, exposes commands for a
 * new message, send, delete and agent lookup, and is told when its host is closing and has closed.
 */
#region

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor
{
    public interface ITextMessageEditorPresenter
    {
        ITextMessageEditorView View { get; }
        ICommand NewTextMessageCommand { get; }
        ICommand SendCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand LookupAgentCommand { get; }

        void CreateNewTextMessage();
        void DisplayExistingTextMessage(TextMessage textMessage);
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
