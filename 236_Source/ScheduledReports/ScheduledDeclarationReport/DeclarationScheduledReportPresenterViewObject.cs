/*
 * Holds the scheduled declaration report rows shown on a form and exposes them through a parent
 * BindingSource with two child BindingSources that follow the current row's column lists. IsDirty
 * is set when any row added through AddScheduledReport raises PropertyChanged.
 * GetSelectedScheduledReports turns each row's tick boxes back into report entities with their
 * chosen columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport
{
    public class DeclarationScheduledReportPresenterViewObject : INotifyPropertyChanged
    {
        public BindingList<ScheduledDeclarationReportViewObject> ScheduledReports { get; set; }
        public BindingSource ScheduledReportsBindingSource;
        public BindingSource SearchResultColumns;
        public BindingSource DeclarationReportColumns;
        public bool IsDirty { get; set; }

        public DeclarationScheduledReportPresenterViewObject()
        {
            ScheduledReports = new BindingList<ScheduledDeclarationReportViewObject>();
            // Binding goes through this source so that the two child sources below can follow its
            // Current item.
            ScheduledReportsBindingSource = new BindingSource { DataSource = ScheduledReports };
            // The data member names a property on the current row, so this list is swapped
            // whenever the parent's position moves. The string must match that property name
            // exactly.
            SearchResultColumns = new BindingSource(ScheduledReportsBindingSource, "SearchResultColumns");
            DeclarationReportColumns = new BindingSource(ScheduledReportsBindingSource, "DeclarationReportColumns");
        }

        /// <summary>
        /// Runs lazily, so SelectedColumns on each wrapped entity is overwritten only while the
        /// caller enumerates. A row with both flags set yields two entities, search report first,
        /// and a row with neither flag yields nothing.
        /// </summary>
        public IEnumerable<IScheduledReport> GetSelectedScheduledReports()
        {
            foreach (var report in ScheduledReports)
            {
                if (report.ScheduleReportSelected)
                {
                    var searchReport = report.WrappedEntity;
                    searchReport.SelectedColumns = report.SearchResultColumns.Where(col => col.Selected)
                        .Select(col => col.WrappedScheduledReportColumn).ToList();
                    yield return searchReport;
                }

                if (report.ScheduleDeclarationReportSelected)
                {
                    var declarationReport = report.WrappedScheduledDeclarationdReport;
                    declarationReport.SelectedColumns = report.DeclarationReportColumns.Where(col => col.Selected)
                        .Select(col => col.WrappedScheduledReportColumn).ToList();
                    yield return declarationReport;
                }
            }
        }

        public void AddScheduledReport(ScheduledDeclarationReportViewObject searchCriteriaViewObject)
        {
            // Subscribing before adding means later edits to the row mark the presenter dirty. The
            // add itself leaves IsDirty unchanged.
            searchCriteriaViewObject.PropertyChanged += OnChildPropChanged;
            ScheduledReports.Add(searchCriteriaViewObject);
        }
        
        private void OnChildPropChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Set before the event fires so that handlers already see the flag.
            IsDirty = true;

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
