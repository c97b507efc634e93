/*
 * Presenter contract for a modal lookup of multiple addresses. It combines retryable asynchronous
 * loading, lookup content and disposal with search and confirm commands, and its view receives it
 * through ILookupMultipleAddressesView.Presenter.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface ILookupMultipleAddressesPresenter : IBaseAsynchronousDataViewPresenter, ILookupContentPresenter, IModalDialogPresenter, IDisposable
    {
        #region Properties

        ICommand SearchCommand { get; }

        ICommand DialogConfirmedCommand { get; }

        #endregion
    }
}
