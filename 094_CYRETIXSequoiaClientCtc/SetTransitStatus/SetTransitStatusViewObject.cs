/*
 * Holds the state of a set-transit-status form: the available statuses, the chosen status and
 * free-text details.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    [ExcludeFromCodeCoverage]
    public class SetTransitStatusViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Only Details raises PropertyChanged. SelectedStatus and AvailableStatuses are plain
        /// auto-properties, so setting them notifies no one.
        /// </summary>
        public ManuallySetTransitStatusCtcTransitStatusViewObject SelectedStatus { get; set; }

        private string m_Details;
        public string Details
        {
            get { return m_Details; }
            set
            {
                m_Details = value;
                OnPropertyChanged("Details");
            }
        }

        public IList<ManuallySetTransitStatusCtcTransitStatusViewObject> AvailableStatuses { get; set; }

        /// <summary>
        /// Raises PropertyChanged with the given name and this object as sender; does nothing when
        /// no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
