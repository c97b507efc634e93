/*
 * Contract for a list presenter inside the arrival editor that shows records from an event binding
 * source and offers add and remove commands. SetupPresenter returns the presenter itself, so
 * creation and setup can be chained, and since it is IDisposable its owner must dispose it.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Ncts.ArrivalEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
    public interface IArrivalListPresenter : IDisposable
    {
        Control View { get; }
        ICommand AddRecordCommand { get; }
        ICommand RemoveRecordCommand { get; }
        IArrivalListPresenter SetupPresenter(BindingSource eventBindingSource);
        void SetViewState(NctsArrivalViewState viewState);
        void HostClosed();
    }
}
