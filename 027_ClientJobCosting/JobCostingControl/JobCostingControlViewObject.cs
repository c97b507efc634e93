namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingControl
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

    #endregion

    /// <summary>
    ///     Class to wrap an IJobCostingControlConfiguration.
    /// </summary>
    public class JobCostingControlViewObject : INotifyPropertyChanged
    {
        #region Private Fields

        private IJobCostingControlConfiguration m_WrappedEntity;
        private DateTime? m_CurrentInvoicingPeriod;

        #endregion

        /// <summary>
        ///     Gets or sets the current invoicing period.
        /// </summary>
        public DateTime? CurrentInvoicingPeriod
        {
            get
            {
                return m_CurrentInvoicingPeriod;
            }
            set
            {
                m_CurrentInvoicingPeriod = value;

                if (value != null)
                {
                    m_WrappedEntity.JobCostingControlDate = value.Value;
                }

                IsDirty = true;

                OnPropertyChanged(Utilities.GetMemberName<JobCostingControlViewObject>(x => x.CurrentInvoicingPeriod));
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        ///     Gets the wrapped entity.
        /// </summary>
        public IJobCostingControlConfiguration WrappedEntity
        {
            get
            {
                return m_WrappedEntity;
            }
        }

        /// <summary>
        ///     Initializes a new instance of the JobCostingControlViewObject class.
        /// </summary>
        /// <param name="jobCostingControlConfiguration">The job costing control configuration.</param>
        public JobCostingControlViewObject(IJobCostingControlConfiguration jobCostingControlConfiguration)
        {
            m_WrappedEntity = jobCostingControlConfiguration;

            // interim fudge... this does not dirty the object... whilst we want an obvious init state of invoicing, we are not causing a new entity to be saved.
            m_CurrentInvoicingPeriod = m_WrappedEntity.JobCostingControlDate.Equals(DateTime.MinValue) ? (DateTime?)null : m_WrappedEntity.JobCostingControlDate;
            
            UpdateAllProperties();
            IsDirty = false;
        }

        void UpdateAllProperties()
        {
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var property in properties)
            {
                OnPropertyChanged(property.Name);
            }
        }
        
        #region Public Events
        
        /// <summary>
        ///     Handles when a property value is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        #endregion

        #region Protected Methods
        
        /// <summary>
        ///     Notifies listeners of a property change.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            IsDirty = true;
        }
        
        #endregion
    }
}
