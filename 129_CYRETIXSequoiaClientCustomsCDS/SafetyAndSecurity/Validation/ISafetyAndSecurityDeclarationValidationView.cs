/*
 * Declares the validation results view, combining ISynchronizeInvoke thread marshalling with the
 * shared view interfaces. It links back to its presenter, hosts a grid control passed as object,
 * and takes its caption and description from dialog args.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public interface ISafetyAndSecurityDeclarationValidationView : ISynchronizeInvoke, ISequoiaView, IViewInfoProvider, IBaseAsynchronousDataView
    {
        void SetPresenter(ISafetyAndSecurityDeclarationValidationPresenter validationPresenter);
        void SetValidationGridControl(object controlToHost);
        void SetDialogCaptionAndDescription(SafetyAndSecurityDeclarationValidationDialogArgs dialogArgs);
    }
}
