/*
 * Holds one nullable item number as a list entry that reports changes. Setting ItemNumber marks
 * the object dirty and notifies listeners, even when the same value is set again.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Common.AopPatterns.Common;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class ApplicableItemNumberViewObject : INotifyPropertyChanged, IHasDirtyData, ICanBeEmpty {

        public bool IsDirty { get; set; }

        public bool IsEmpty {
            get {
                // Only null counts as empty. Zero is a real number and makes the entry non-empty.
                return ItemNumber == null;
            }
        }

        private int? m_ItemNumber;
        public int? ItemNumber {
            get { return m_ItemNumber; }
            set {
                m_ItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
