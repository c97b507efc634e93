/*
 * Contract for the outer reprocess page presenter: it exposes its page view plus two commands, one
 * to reprocess and one to change the reprocess method.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using System.Messaging;


namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    public interface IMessageReprocessPagePresenter 
    {
        #region Properties

        IMessageReprocessPageView MessageReprocessPageView { get; }
        ICommand MessageReprocessCommand { get;}
        ICommand ChangeReprocessMethodCommand { get; }

        #endregion
    }
}
