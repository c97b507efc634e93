/*
 * Declares the host presenter for an information request, initialised with a reference number, two
 * Guids and a read-only flag.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    public interface IIcsInformationRequestHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Initialise(string localReferenceNumber, Guid heliosMessageId, Guid declarationId, bool openReadOnly);

        IIcsInformationRequestHostView View { get; }

        ICommand ProcessResponsesCommand { get; }

        /// <summary>
        /// cancel is passed by ref, so a value set here is seen by the caller that is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();
    }
    
}
