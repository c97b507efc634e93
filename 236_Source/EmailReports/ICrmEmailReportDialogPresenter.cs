/*
 * Declares the presenter for a modal email report dialog that also loads data asynchronously. Open
 * shows an existing report, read-only if asked, and Create starts a new one. Closing can be
 * cancelled through the flag passed by reference.
 */
namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICrmEmailReportDialogPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand AcceptChangesCommand { get; }
        void HostClosing(ref bool cancel);

        void HostClosed();

        void Open(ICrmEmailReport emailReport, bool readOnly);

        void Create();
    }
}
