/*
 * View contract for the charge code editor, combining close notifications and ISynchronizeInvoke
 * thread marshalling with presenter wiring, binding to a ChargeCodeViewObject, validation and an
 * edit mode switch.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
    public interface IChargeCodeView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(IChargeCodePresenter presenter);
        bool Validate();
        void SetBindingSource(ChargeCodeViewObject viewObject);
        void SetEditMode(EditMode editMode);
    }
}
