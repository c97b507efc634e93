/*
 * Contract the customs office editor view fulfils: it accepts its presenter and the view object to
 * bind, toggles the reference field read-only, and validates input.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor
{
    public interface IEuCustomsOfficeStaticDataEditorView : IBaseAsynchronousDataView, INotifyWindowClosed,
        INotifyWindowClosing, ISequoiaView
    {
        void SetPresenter(IEuCustomsOfficeStaticDataEditorPresenter presenter);
        void SetBindingSource(EuCustomsOfficeViewObject viewObject);
        void ToggleCustomsOfficeReferenceReadOnly(bool isReadOnly);
        bool Validate();
    }
}
