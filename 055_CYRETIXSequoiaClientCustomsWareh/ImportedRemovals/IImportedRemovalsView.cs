/*
 * View contract for imported removals; beyond binding, presenter and validation it holds popup
 * validation messages that can be shown or hidden, and raises an event carrying the newly focused
 * row's view object.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
    /// <summary>
    /// Implementing ISynchronizeInvoke lets callers on other threads marshal calls onto the view's
    /// thread.
    /// </summary>
    public interface IImportedRemovalsView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetBindingSource(ImportedRemovalsViewObject viewObject);
        void SetPresenter(IImportedRemovalsPresenter presenter);
        bool Validate();
        void SetValidationMessages(IEnumerable<PopupNotificationMessage> messagesToShow);
        void ShowValidationMessages(bool show);
        event System.Action<ImportedRemovalRowViewObject> FocusedRowChangedEvent; 
    }
}
