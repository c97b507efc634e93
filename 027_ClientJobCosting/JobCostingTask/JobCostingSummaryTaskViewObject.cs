/*
 * A bindable view object holding a job costing status and sales invoice numbers as strings. Each
 * setter stores the value and raises PropertyChanged with that property's name, so bound controls
 * refresh.
 */
using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public class JobCostingSummaryTaskViewObject : IJobCostingSummaryTaskViewObject
    {
        private string m_JobCostingStatus;
        private string m_SalesInvoiceNumbers;
        public event PropertyChangedEventHandler PropertyChanged;

        public string SalesInvoiceNumbers
        {
            get { return m_SalesInvoiceNumbers; }
            set
            {
                m_SalesInvoiceNumbers = value;
                // The event is raised on every set, even when the new value equals the old one.
                OnPropertyChanged(Utilities.GetMemberName<JobCostingSummaryTaskViewObject>(x => x.SalesInvoiceNumbers));
            }
        }

        public string JobCostingStatus
        {
            get { return m_JobCostingStatus; }
            set
            {
                m_JobCostingStatus = value;
                OnPropertyChanged(Utilities.GetMemberName<JobCostingSummaryTaskViewObject>(x => x.JobCostingStatus));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list if a subscriber detaches in between.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
