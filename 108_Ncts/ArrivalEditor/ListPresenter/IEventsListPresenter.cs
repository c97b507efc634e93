/*
 * Contract for the presenter of an arrival's event list, wrapping a toolbar grid of NctsEvent rows
 * with add and remove commands. SetupPresenter takes the binding source and persistence controller
 * and returns the presenter for chaining, while SetArrivalRecord names the arrival whose events
 * are listed.
 */
using System.Windows.Forms;
 using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
    public interface IEventsListPresenter
    {
        Control View { get; }
        IToolbarGridPresenter<NctsEvent> ListPresenter { get; }
        ICommand AddCommand { get; }
        ICommand RemoveCommand { get; }
        void JumpToItem(int itemToJumpTo);
        void SetArrivalRecord(NctsArrival arrivalRecord);
        IEventsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController);

        void HostClosed();
    }
}
