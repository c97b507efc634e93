/*
 * Declares the presenter for an asynchronous list of email reports, which exposes new, open and
 * delete commands.
 */
namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICrmEmailReportListPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; }
        ICommand OpenCommand { get; }
        ICommand DeleteCommand { get; }
    }
}
