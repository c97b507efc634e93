/*
 * Declares the validation view. It hosts a validation grid control, takes its caption and
 * description from IcsDeclarationValidationDialogArgs, and supports cross-thread calls through
 * ISynchronizeInvoke.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    public interface IIcsDeclarationValidationView : ISynchronizeInvoke, ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView
    {
        void SetPresenter(IIcsDeclarationValidationPresenter validationPresenter);

        void SetValidationGridControl(object controlToHost);

        void SetDialogCaptionAndDescription(IcsDeclarationValidationDialogArgs dialogArgs);
    }
}
