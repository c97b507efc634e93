/*
 * Declares the scheduled report host presenter, which exposes its view as an untyped object and is
 * prepared by Setup. It offers save, save-and-close and delete commands, and it is told when the
 * host is closing and when it has closed.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IScheduledReportHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        object View { get; }
        void Setup();
        ICommand SaveCommand { get; }
        ICommand SaveAndCloseCommand { get; set; }
        ICommand DeleteCommand { get; set; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
