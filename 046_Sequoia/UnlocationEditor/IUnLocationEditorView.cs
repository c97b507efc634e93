/*
 * View contract for the UnLocation editor, covering binding, presenter wiring, validation and
 * locking of the natural key fields.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.UnlocationEditor
{
    public interface IUnLocationEditorView : ISequoiaView
    {
        void SetBindingSource(BindingSource source);
        void SetPresenter(IUnLocationEditorPresenter presenter);

        bool Validate();
        void DisableNaturalKeyFields();
    }
}
