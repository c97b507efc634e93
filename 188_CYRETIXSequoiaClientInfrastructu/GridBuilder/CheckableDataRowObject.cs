// Written for the build: the row of a multi-select lookup grid (010's unassigned shipment/job lists, 108's unassigned NCTS
// records): the record shown (Target) and the tick box the user sets on it (CheckedStatus, the grid's first column).
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class CheckableDataRowObject<T> : INotifyPropertyChanged
    {
        private bool m_CheckedStatus;

        public CheckableDataRowObject(T target)
        {
            Target = target;
        }

        public T Target { get; private set; }

        public bool CheckedStatus
        {
            get { return m_CheckedStatus; }
            set
            {
                if (m_CheckedStatus == value) return;
                m_CheckedStatus = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CheckedStatus)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
