/*
 * View contract paired with ICtcSaveTemplateDialogPresenter. It binds the same
 * CtcSaveTemplateDialogViewObject type as the arrival dialog and adds the thread marshalling and
 * window close contracts.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public interface ICtcSaveTemplateDialog : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(CtcSaveTemplateDialogViewObject saveDialogViewObject);

        void SetPresenter(ICtcSaveTemplateDialogPresenter presenter);
    }
}
