/*
 * Bindable job costing task summary: invoice numbers and status as text, with change notification.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public interface IJobCostingSummaryTaskViewObject : INotifyPropertyChanged
    {
        string SalesInvoiceNumbers { get; set; }
        string JobCostingStatus { get; set; }
    }
}
