/*
 * Declares the save-template dialog view, which reports window closing and closed, supports invoke
 * marshalling, binds a dialog view object and links back to its presenter.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    public interface ICdsSaveTemplateDialog : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(CdsSaveTemplateDialogViewObject saveDialogViewObject);
        void SetPresenter(ICdsSaveTemplateDialogPresenter presenter);
    }
}
