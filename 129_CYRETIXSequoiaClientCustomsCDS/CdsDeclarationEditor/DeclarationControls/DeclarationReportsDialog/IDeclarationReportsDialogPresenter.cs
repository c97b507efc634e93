namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    using Common.Domain.Entities.Cds;
    using Interface.Services;
    using Interface.Views;
    using Composite.WinForms.Events;

    /// <summary>
    /// Provides the contract implemented by the declaration reports presenter.
    /// </summary>
    public interface IDeclarationReportsDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the NewReportCommand
        /// </summary>
        ICommand NewReportCommand { get; }

        /// <summary>
        /// Gets a reference to the ViewPrintCommand
        /// </summary>
        ICommand ViewPrintCommand { get; }

        /// <summary>
        /// Gets a reference to the EmailCommand
        /// </summary>
        ICommand EmailCommand { get; }

        /// <summary>
        /// Gets a reference to the NewFsdReportCommand
        /// </summary>
        ICommand NewFsdReportCommand { get; }

        void SetPresenter(PresenterSetupArgs presenterSetupArgs);

        /// <summary>
        /// This is called from the Hosts dispose and is likely to be part of an event handler that event raised by the modal dialog
        /// indicating that it has been closed. The purpose of this method is to perform book keeping ie. unwiring internal code, perfoming garbage
        /// collection, event unwiring etc as a result of the hosted modal dialog closing.
        /// </summary>
        void HostClosed();
    }
}
