/*
 * View contract for the ocean carrier editor. DisableNaturalKeyFields lets the presenter lock the
 * fields that form a record's natural key.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.OceanCarrierEditor
{
    public interface IOceanCarrierEditorView : ISequoiaView
    {
        void SetBindingSource(BindingSource source);
        void SetPresenter(IOceanCarrierEditorPresenter presenter);

        bool Validate();
        void DisableNaturalKeyFields();
    }
}
