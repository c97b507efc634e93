/*
 * Wraps one job header that the transit movement editor offers for selection in a bound list. The
 * job properties pass reads and writes through to WrappedEntity and raise PropertyChanged under
 * their own names. The customer text is built once, when the object is constructed. IsSelected is
 * held only in this object.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
    public class AvailableJobsForCtcMovementViewObject : ISelecectableEntityViewObject, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Selection state lives only in the view object.
        /// </summary>
        private bool m_IsSelected;

        #endregion

        #region Interface and Unmapped Properties

        public JobHeaderForCtcMovement WrappedEntity { get; set; }

        public bool IsSelected
        {
            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string JobType
        {
            get { return WrappedEntity.JobType; }
            set
            {
                WrappedEntity.JobType = value;
                OnPropertyChanged("JobType");
            }
        }

        public string JobReference
        {
            get { return WrappedEntity.JobReference; }
            set
            {
                WrappedEntity.JobReference = value;
                OnPropertyChanged("JobReference");
            }
        }

        public string Origin
        {
            get { return WrappedEntity.Origin; }
            set
            {
                WrappedEntity.Origin = value;
                OnPropertyChanged("Origin");
            }
        }

        public string Destination
        {
            get { return WrappedEntity.Destination; }
            set
            {
                WrappedEntity.Destination = value;
                OnPropertyChanged("Destination");
            }
        }

        /// <summary>
        /// A plain auto-property: setting it raises no PropertyChanged, and it is not kept in step
        /// with the wrapped job.
        /// </summary>
        public string CustomerDisplay { get; set; }

        #endregion

        /// <summary>
        /// The argument is used at once to build CustomerDisplay, so a null job fails here rather
        /// than later.
        /// </summary>
        public AvailableJobsForCtcMovementViewObject(JobHeaderForCtcMovement jobHeaderForCtcMovement)
        {
            WrappedEntity = jobHeaderForCtcMovement;
            // Customer name "North Freight" with short code "NF" gives "North Freight [NF]". A
            // null part formats as empty text, so a missing code gives "North Freight []".
            CustomerDisplay = string.Format("{0} [{1}]", WrappedEntity.CustomerName, WrappedEntity.CustomerShortCode);
        }

        #region INotifyProperty Implemenation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps the null test and the call on the same delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
