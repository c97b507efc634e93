// Written for the build: one selectable column of a scheduled report, as the scheduled report view objects list it
// (ScheduledReportColumnGridBuilder shows "Selected" and "ColumnName"; the selected ones' WrappedScheduledReportColumn are saved).
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public class ScheduledReportColumnViewObject : INotifyPropertyChanged
    {
        private bool m_Selected;

        public ScheduledReportColumnViewObject(IScheduledReportColumn column)
        {
            WrappedScheduledReportColumn = column;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IScheduledReportColumn WrappedScheduledReportColumn { get; }

        public Guid ColumnId { get { return WrappedScheduledReportColumn.Id; } }

        public string ColumnName { get { return WrappedScheduledReportColumn.Name; } }

        public bool IsDirty { get; set; }

        public bool Selected
        {
            get { return m_Selected; }
            set
            {
                if (m_Selected == value)
                    return;
                m_Selected = value;
                IsDirty = true;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Selected"));
            }
        }
    }
}
