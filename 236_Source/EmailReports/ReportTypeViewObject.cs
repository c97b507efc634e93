/*
 * Groups one or more report types under a single display name, with a selectable flag, for data
 * binding. Setting Selected or ReportName raises PropertyChanged and marks the object dirty.
 * AddAssociatedReport clears IsDirty after setting the name, so loading reports does not count as
 * an edit.
 */
using System.ComponentModel;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    public class ReportTypeViewObject : INotifyPropertyChanged
    {
        bool m_Selected;
        string m_ReportName;

        public IList<IReportType> AssociatedReportTypes
        {
            get;
            private set;
        }

        public bool IsDirty
        {
            get;
            set;
        }

        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                m_Selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public string ReportName
        {
            get { return m_ReportName; }
            set
            {
                m_ReportName = value;
                OnPropertyChanged("ReportName");
            }
        }

        public ReportTypeViewObject()
        {
            AssociatedReportTypes = new List<IReportType>();
        }

        /// <summary>
        /// Each added report overwrites ReportName with its DisplayName, so the last one added sets
        /// the name. IsDirty is cleared after the ReportName setter has set it.
        /// </summary>
        public void AddAssociatedReport(IReportType reportType)
        {
            ReportName = reportType.DisplayName;
            AssociatedReportTypes.Add(reportType);
            IsDirty = false;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));

            // The object is marked dirty even when no handler is attached.
            IsDirty = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
