/*
 * SetupPresenter takes the dialog options, the error messages and a trader reference in a single
 * call. The view is assigned through View, and CloseDialogCommand and HostClosed handle closing.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog
{
    public interface IReusableErrorDialogPresenter
    {
        IReusableErrorDialog View { get; set; }

        ICommand CloseDialogCommand { get; }

        void SetupPresenter(ReusableErrorDialogOptions reusableErrorDialogOptionses, IList<string> errorsToDisplay, string traderReference);

        void HostClosed();
    }
}
