/*
 * View contract for the removal list; SetList takes a plain object, so this interface does not fix
 * the type of list control it displays.
 */
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;


namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    public interface IRemovalListView : INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetPresenter(IRemovalListPresenter presenter);
        void SetList(object listControlToDisplay);
    }
}
