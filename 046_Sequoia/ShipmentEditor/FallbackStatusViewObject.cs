/*
 * Holds one fallback status entry (an ID, status text, an optional date and a location) as an
 * object a view can bind to. Each property setter stores the new value and then raises
 * PropertyChanged with that property's name. Because no setter compares old and new values, every
 * assignment notifies listeners, even when the value is unchanged.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor {
    using System;
    using System.ComponentModel;

    public class FallbackStatusViewObject : INotifyPropertyChanged {
        #region Fields

        private Guid m_FallbackStatusId;
        private string m_StatusText;
        private DateTime? m_StatusDate;
        private string m_Location;

        #endregion // Fields

        #region Properties

        public Guid FallbackStatusId {
            get {
                return m_FallbackStatusId;
            }

            set {
                m_FallbackStatusId = value;
                OnPropertyChanged("FallbackStatusId");
            }
        }

        public string StatusText {
            get {
                return m_StatusText;
            }

            set {
                m_StatusText = value;
                OnPropertyChanged("StatusText");
            }
        }

        /// <summary>
        /// Being nullable, StatusDate lets an entry exist without any date.
        /// </summary>
        public DateTime? StatusDate {
            get {
                return m_StatusDate;
            }

            set {
                m_StatusDate = value;
                OnPropertyChanged("StatusDate");
            }
        }

        public string Location {
            get {
                return m_Location;
            }

            set {
                m_Location = value;
                OnPropertyChanged("Location");
            }
        }

        #endregion // Properties

        #region Protected Methods

        /// <summary>
        /// Raises the event only when at least one handler is attached, so setting a property with
        /// no listeners does nothing more. The name passed in must match the property name exactly
        /// for listeners to know which value changed. Subclasses can override this method to add
        /// their own handling.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion // Protected Methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
