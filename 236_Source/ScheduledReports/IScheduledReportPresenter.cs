/*
 * Declares the presenter for one tab of scheduled reports. It supplies a tab name, a report type
 * and an Order, and exposes its view and a dirty flag. It is set up with the list of saved search
 * criteria, and GetScheduledReportsToSave returns the reports to be saved.
 */
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IScheduledReportPresenter : IBaseAsynchronousDataViewPresenter
    {
        string TabName { get; }
        string ScheduledReportType { get; }
        int Order { get; }
        object View { get; }
        bool IsDirty { get; set; }
        ICommand ShowOutputToFileInformationCommand { get; }

        void Setup(IList<ISavedSearchCriteria> savedSearchCriteriaList);
        IEnumerable<IScheduledReport> GetScheduledReportsToSave();
        void DeactivateSelectedItem();
        void HostClosed();
    }
}
