/*
 * View contract for the shed editor, covering binding, presenter wiring, validation and locking of
 * the natural key fields.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.ShedEditor
{
    public interface IShedEditorView : ISequoiaView
    {
        void SetBindingSource(BindingSource source);
        void SetPresenter(IShedEditorPresenter presenter);

        bool Validate();
        void DisableNaturalKeyFields();
    }
}
