/*
 * Defines the modal lookup presenter for choosing an unassigned declaration. It has settable
 * commands for changing the customs system and confirming, a host-closed hook, and IDisposable.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System;

namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    public interface IUnassignedDeclarationSelectionPresenter: ILookupContentPresenter, IModalDialogPresenter, IDisposable
    {
        ICommand DeclarationCustomsSystemChangedCommand { get; set; }

        ICommand OkCommand { get; set; }

        void HostClosed();
    }
}
