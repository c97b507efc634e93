/*
 * Presenter for a modal port-of-shipment lookup that combines the lookup and modal dialog
 * contracts, exposes accept, lookup and retry commands, and is disposable.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    public interface ILookupPortOfShipmentContentPresenter : ILookupContentPresenter, IModalDialogPresenter, IDisposable
    {
        ICommand AcceptButtonClickedCommand { get;  }
        ICommand PerformLookupCommand { get; }
        ICommand RetryCommand { get; }
    }
}
