/*
 * Defines the unassigned agent inventory search view. It hosts a split view control, is given its
 * presenter and implements the window-closed notification interface.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IUnassignedAgentInventorySearchView : IViewInfoProvider, ISequoiaView, INotifyWindowClosed
    {
        void SetSplitViewControl(Control splitViewControl);

        void SetPresenter(IUnassignedAgentInventorySearchPresenter presenter);
    }
}
