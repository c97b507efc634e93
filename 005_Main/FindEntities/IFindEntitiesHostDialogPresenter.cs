/*
 * Host dialog presenter for entity searches, with commands to start a search, stop it and accept
 * the result, and a notice when the window closes.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    public interface IFindEntitiesHostDialogPresenter : INotifyWindowClosed
    {
        ICommand SearchCommand { get; }

        ICommand StopCommand { get; }

        ICommand AcceptChangesCommand { get;  }
    }
}
