/*
 * Declares the host view of the safety and security editor. It joins asynchronous data, window
 * close notifications, view info and cross-thread invocation. It hosts header and item pages,
 * binds the declaration view object and validates.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor
{
    public interface ISafetyAndSecurityDeclarationEditorHostView : IBaseAsynchronousDataView, INotifyWindowClosed, INotifyWindowClosing,
                                                                   ISequoiaView, IViewInfoProvider, ISynchronizeInvoke
    {
        void SetHeaderPage(object controlToDisplay);
        void SetItemPage(object controlToDisplay);
        void SetPresenter(ISafetyAndSecurityDeclarationEditorHostPresenter hostPresenter);
        void SetBindingSource(SafetyAndSecurityDeclarationViewObject viewObject);
        bool Validate();
    }
}
