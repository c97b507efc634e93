/*
 * Declares the scheduled report history presenter, which gives its tab name and its view as an
 * untyped object. It is prepared by Setup and is told when the host has closed.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    /// <summary>
    /// The scheduled report history module interface.
    /// </summary>
    public interface IScheduledReportHistoryPresenter : IBaseAsynchronousDataViewPresenter
    {
        #region Public Properties

        string TabName { get; }
        object View { get; }

        #endregion

        #region Public Methods

        void Setup();

        void HostClosed();

        #endregion
    }
}
