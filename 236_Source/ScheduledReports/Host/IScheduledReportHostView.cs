/*
 * Declares the scheduled report host view, a window that reports when it is closing and when it
 * has closed. It adds controls as named tabs, takes its presenter, and validates its contents.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    public interface IScheduledReportHostView : IBaseAsynchronousDataView, INotifyWindowClosed,
                                      INotifyWindowClosing, ISequoiaView, IViewInfoProvider
    {
        void AddTabControl(object control, string tabName);
        void SetPresenter(IScheduledReportHostPresenter presenter);
        bool Validate();
    }
}
