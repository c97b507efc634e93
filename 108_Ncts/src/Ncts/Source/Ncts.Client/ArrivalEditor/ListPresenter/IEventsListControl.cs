/*
 * Contract for the control that displays the arrival event list. It receives its presenter, hosts
 * a child control, and shows a position text built from the current item and the item count; the
 * signature leaves open whether current counts from zero or one.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
    public interface IEventsListControl
    {
        void SetPresenter(IEventsListPresenter presenter);
        void UpdateItemCountText(int current, int itemCount);
        void HostControl(Control controlToHost);
    }
}
