/*
 * Declares the save template dialog view. It binds a save dialog view object, takes a presenter,
 * and carries window closing and closed notifications.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    public interface IIcsSaveTemplateDialog : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(IcsSaveTemplateDialogViewObject saveDialogViewObject);

        void SetPresenter(IIcsSaveTemplateDialogPresenter presenter);
    }
}
