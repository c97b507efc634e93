/*
 * Warehouse premises editor view contract: it receives a binding source, its presenter and a list
 * builder, and reports the result of validation.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Core.WarehousePremisesEditor
{
    public interface IWarehousePremisesEditorView : ISequoiaView
    {
        void SetBindingSource(BindingSource source);
        void SetPresenter(IWarehousePremisesEditorPresenter presenter);
        bool Validate();
        void ApplyListBuilder(IListBuilder listBuilder);
    }
}
