/*
 * Contract for a lookup dialog presenter without search. It has the same base contracts as the
 * default presenter, with accept and retry commands but no lookup command, plus a HostClosed
 * method.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityNonSearchableLookupDialog
{
    public interface ISequoiaEntityNonSearchableLookupPresenter :
        CYRETIX.Sequoia.Client.Interface.Services.ILookupContentPresenter,
        CYRETIX.Sequoia.Client.Interface.Services.IModalDialogPresenter, IDisposable
    {
        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptButtonClickedCommand { get; }

        CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; }

        void HostClosed();
    }
}
