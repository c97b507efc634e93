/*
 * Host window for entity searches. It embeds a split view control, links to its presenter and
 * takes view options; both the view and the presenter can report the window closing.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    public interface IFindEntitiesHostView : IViewInfoProvider, ISequoiaView, INotifyWindowClosed
    {
        void SetSplitViewControl(Control splitViewControl);

        void SetPresenter(IFindEntitiesHostDialogPresenter dialogPresenter);

        void SetViewOptions(FindEntitiesViewOptions viewOptions);
    }
}
