/*
 * Contract for a modal lookup dialog presenter. It combines the lookup content and modal dialog
 * presenter contracts with IDisposable and exposes accept, perform-lookup and retry commands.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog
{
    /// <summary>
    /// Modal Dialog presenter for the SequoiaEntity
    /// </summary>
    public interface ISequoiaEntityDefaultLookupPresenter :
        CYRETIX.Sequoia.Client.Interface.Services.ILookupContentPresenter,
        CYRETIX.Sequoia.Client.Interface.Services.IModalDialogPresenter, IDisposable
    {
        ICommand AcceptButtonClickedCommand { get; }

        /// <summary>
        /// Only this presenter has this command; the non-searchable presenter lacks it.
        /// </summary>
        ICommand PerformLookupCommand { get; }

        ICommand RetryCommand { get;  }
    }
}
