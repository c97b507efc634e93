/*
 * Holds a list count that raises PropertyChanged with the name "ListCount" on each assignment, so
 * bound views can refresh.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView
{
    public class ExpandableListControllerViewObject : INotifyPropertyChanged
    {
        int m_ListCount;
        public int ListCount
        {
            get { return m_ListCount; }
            set
            {
                // The event fires even when the new value equals the old one, since there is no
                // equality check.
                m_ListCount = value;
                OnPropertyChanged("ListCount");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
