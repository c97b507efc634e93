/*
 * View contract for the arrival template save dialog. It binds a CtcSaveTemplateDialogViewObject,
 * links to its presenter, and carries the thread marshalling and window closing and closed
 * contracts.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog.ArrivalTemplate
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public interface ICtcSaveArrivalTemplateDialog : IViewInfoProvider, ISynchronizeInvoke, INotifyWindowClosing, INotifyWindowClosed
    {
        void SetBindingSource(CtcSaveTemplateDialogViewObject saveDialogViewObject);

        void SetPresenter(ICtcSaveArrivalTemplateDialogPresenter presenter);
    }
}
