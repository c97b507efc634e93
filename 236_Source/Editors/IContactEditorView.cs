/*
 * Declares the contact editor view, which binds to a BindingSource, validates its child controls
 * and can be made read-only.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using System.Windows.Forms;

    public interface IContactEditorView
    {
        IContactEditorPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);

        bool ValidateChildren();

        void SetControlsReadOnly();
    }
}
