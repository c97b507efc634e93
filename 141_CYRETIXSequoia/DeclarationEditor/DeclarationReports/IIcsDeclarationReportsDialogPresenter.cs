/*
 * Declares the presenter of a declaration reports dialog. It is set up from
 * IcsDeclarationPresenterSetupArgs and exposes commands for a new report, view or print, and
 * email.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public interface IIcsDeclarationReportsDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewReportCommand { get; }

        ICommand ViewPrintCommand { get;  }

        ICommand EmailCommand { get; }

        void SetPresenter(IcsDeclarationPresenterSetupArgs presenterSetupArgs);

        void HostClosed();
    }
}
