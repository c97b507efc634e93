/*
 * Contract for a modal reports dialog presenter. It exposes three commands for a view to bind,
 * receives its setup through SetPresenter, and is told through HostClosed when its host closes.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcDeclarationReportsDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand PrintTadReportCommand { get; }

        ICommand ViewPrintCommand { get; }

        ICommand EmailCommand { get; }

        void SetPresenter(PresenterSetupArgs presenterSetupArgs);

        void HostClosed();
    }
}
