/*
 * View contract for the change-owner editor: it holds its presenter, binds to a view object,
 * switches edit mode and reports whether its current input validates.
 */
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    public interface IChangeOwnerEventView : INotifyWindowClosing, INotifyWindowClosed, ISequoiaView
    {
        IChangeOwnerEventPresenter Presenter { get; set; }
        void SetBinding(ChangeOwnerEventViewObject viewObject);
        void SetEditMode(EditMode editMode);
        bool Validate();
    }
}
