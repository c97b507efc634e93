/*
 * Declares the movement guarantee editor window. Besides the window and asynchronous view
 * contracts, it implements ISynchronizeInvoke so callers can marshal calls to its thread. It binds
 * a MovementGuaranteeViewObject, hosts a grid control, validates, and takes popup validation
 * messages that it can show or hide.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public interface IMovementGuaranteeView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed,
        IViewInfoProvider, IBaseAsynchronousDataView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(IMovementGuaranteePresenter presenter);
        void SetBindingSource(MovementGuaranteeViewObject viewObject);
        void SetupGrid(System.Windows.Forms.Control gridToHost);
        bool Validate();
        void SetValidationMessages(List<PopupNotificationMessage> errors);
        void ShowValidationMessages(bool show);
    }
}
