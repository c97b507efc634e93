/*
 * Declares the modal reports dialog presenter for a safety and security declaration. It loads data
 * asynchronously. It has commands to create a report, view or print, and email, and it is
 * configured with setup arguments.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public interface ISafetyAndSecurityDeclarationReportsDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewReportCommand { get; }
        ICommand ViewPrintCommand { get; }
        ICommand EmailCommand { get; }
        void SetPresenter(SafetyAndSecurityReportPresenterSetupArgs safetyAndSecurityReportPresenterSetupArgs);
        void HostClosed();
    }
}
