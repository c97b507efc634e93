/*
 * Defines what the arrival editor window offers its presenter: binding setup for arrival,
 * destination trader and events, separate incident and transhipment bindings, and hosting of
 * event, seal and container controls. It also covers validation display and a two-state lock on
 * event editing. The presenter is handed over through SetPresenter and then drives the view
 * through these calls.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    /// <summary>
    /// The explicit values 0 and 1 keep each state's integer form fixed even if the members are
    /// reordered.
    /// </summary>
    public enum NctsArrivalViewState
    {
        EventLocked = 0,
        EventUnlocked = 1
    }

    public interface INctsArrivalEditorView : ISequoiaView, IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, INctsEditorPresenterView<NctsArrival>
    {
        INotificationManager ValidationNotification { get; }
        void SetPresenter(INctsArrivalEditorPresenter presenter);
        void SetFormCaption(string formCaption);
        bool Validate();
        void SetupBindings(BindingSource arrivalBindingSource, BindingSource destinationTraderBindingSource, BindingSource eventsBindingSource);
        void SetIncidentBinding(BindingSource bindingSource);
        void SetTranshipmentBinding(BindingSource bindingSource);
        void LockMovementReference();
        void HostEventControl(Control controlToHost);
        void HostSealsControl(Control controlToHost);
        void HostContainersControl(Control controlToHost);
        void SetViewState(NctsArrivalViewState viewState);
        void ClearEventEntityLookupBindings();
    }
}
