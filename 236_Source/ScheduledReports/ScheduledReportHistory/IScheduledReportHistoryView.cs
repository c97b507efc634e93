/*
 * Declares the scheduled report history view, which takes its presenter and its history grid as an
 * untyped object, and is told when its host has closed.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// The scheduled report history view interface.
    /// </summary>
    public interface IScheduledReportHistoryView : IBaseAsynchronousDataView
    {
        #region Public Methods

        void SetPresenter(IScheduledReportHistoryPresenter presenter);

        void SetScheduledReportHistoryGridControl(object control);

        void HostClosed();

        #endregion
    }
}
