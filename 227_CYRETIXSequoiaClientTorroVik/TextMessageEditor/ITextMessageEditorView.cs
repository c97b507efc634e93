/*
 * View side of the text message editor, linked both ways with its presenter through the settable
 * Presenter property; the presenter gives it a BindingSource and a list builder, asks it to
 * validate, and can make it read-only.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor
{
    public interface ITextMessageEditorView : ISequoiaView
    {
        ITextMessageEditorPresenter Presenter { get; set; }
        IMenuAdapter ToolbarAdapter { get; }

        void SetBindingSource(BindingSource bindingSource);
        void ApplyListBuilder(IListBuilder listBuilder);
        bool Validate();
        void SetFormCaption(string caption);

        void SelectFirstControl();
        void SetViewReadOnly();
    }
}
