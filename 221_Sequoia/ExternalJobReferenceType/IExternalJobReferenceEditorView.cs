/*
 * View for the external job reference type editor. It binds to a view object, validates its input,
 * switches editability by edit mode, reports window closing and closed events, and lets callers
 * marshal work onto its thread.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
    public interface IExternalJobReferenceEditorView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed,
                                                       IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(IExternalJobReferenceEditorPresenter presenter);

        void SetBindingSource(ExternalReferenceTypeViewObject viewObjectToBindTo);

        bool Validate();

        void SetViewEditability(EditMode editMode);
    }
}
