/*
 * Declares the asynchronous presenter of a movement guarantee editor. It opens an
 * IMovementGuarantee, offers save and delete commands, and can set the ref cancel flag in
 * HostClosing before HostClosed.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public interface IMovementGuaranteePresenter : IBaseAsynchronousDataViewPresenter
    {
        IMovementGuaranteeView View { get; }
        ICommand SaveCommand { get; }
        void OpenMovementGuarantee(IMovementGuarantee movementGuarantee);
        ICommand DeleteCommand { get; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
