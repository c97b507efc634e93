/*
 * Error dialog view linked to its presenter. It is shaped by an options object, filled with a list
 * of error messages, and can report its window closing.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog
{
    public interface IReusableErrorDialog : IViewInfoProvider, ISequoiaView, INotifyWindowClosed
    {
        void SetPresenter(IReusableErrorDialogPresenter dialogPresenter);

        void ConfigureView(ReusableErrorDialogOptions reusableErrorDialogOptionses);

        void SetErrors(IList<string> errorsToDisplay);
    }
}
