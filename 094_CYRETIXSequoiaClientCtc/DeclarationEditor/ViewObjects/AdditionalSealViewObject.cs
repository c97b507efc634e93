/*
 * Holds one additional seal value as an editable list entry that reports changes. Any assignment
 * to AdditionalSeal marks the object dirty and notifies listeners, and IsEmpty reports whether the
 * seal text is null or empty.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Common.AopPatterns.Common;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class AdditionalSealViewObject : INotifyPropertyChanged, IHasDirtyData, ICanBeEmpty {

        public bool IsDirty { get; set; }

        public bool IsEmpty {
            get {
                return string.IsNullOrEmpty(AdditionalSeal);
            }
        }

        private string m_AdditionalSeal;
        public string AdditionalSeal {
            get { return m_AdditionalSeal; }
            set {
                m_AdditionalSeal = value;
                OnPropertyChanged("AdditionalSeal");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName) {

            // Dirty is set before listeners run, so a handler that reads IsDirty already sees
            // true. Nothing here ever resets it.
            IsDirty = true;

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
