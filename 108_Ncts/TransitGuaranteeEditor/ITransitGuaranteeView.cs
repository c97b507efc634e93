/*
 * Declares the transit guarantee editor window. It binds a TransitGuaranteeViewObject, hosts a
 * guarantee amounts control and validates. It also sets whether the guarantee reference is
 * editable from an EditMode and can make the whole view read-only.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
    public interface ITransitGuaranteeView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed,
        IViewInfoProvider, IBaseAsynchronousDataView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(ITransitGuaranteePresenter presenter);
        bool Validate();
        void SetBindingSource(TransitGuaranteeViewObject viewObject);
        void HostGuaranteeAmounts(System.Windows.Forms.Control controlToDisplay);
        void SetGuaranteeReferenceEditability(EditMode editMode);
        void SetViewReadOnly();
    }
}
