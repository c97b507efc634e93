/*
 * Holds the stock number, warehouse ID and into-warehouse time shown on the customs warehouse task
 * panel, and offers a PropertyChanged event that subclasses can raise.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    public class CustomsWarehouseJobTaskStatusViewObject : INotifyPropertyChanged
    {
        public string StockNumber { get; set; }
        public string WarehouseId { get; set; }
        public DateTime IntoWarehouseDateTime { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local before the null check means a subscriber removed
            // between the check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
