/*
 * Presenter contract for the response editor host. It is opened with a trader reference plus
 * arrival and message Guids, and exposes its view, the CtcMovement and two commands.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor.Contracts
{
    using System;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcDeclarationResponseEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void OpenArrivalResponseDeclaration(string traderReference, Guid arrivalId, Guid messageId);

        ICtcDeclarationResponseEditorHostView View { get; }

        ICommand DisplayReportsCommand { get; }

        ICommand CloseCommand { get; }

        ICtcMovement CtcMovement { get; }

        /// <summary>
        /// cancel is passed by ref, so the implementation can write back a value that the caller
        /// then reads.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
