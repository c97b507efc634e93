/*
 * Editor view contract. It combines the base view with closing and closed notices, view info and
 * cross-thread invoke, and adds presenter injection, an object data source to bind, validation and
 * a busy flag.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
    public interface IAirWaybillTextEditorView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(IAirWaybillTextEditorPresenter presenter);

        void SetBindingSource(object dataSource);

        bool Validate();

        bool IsBusy { get; set; }
    }
}
