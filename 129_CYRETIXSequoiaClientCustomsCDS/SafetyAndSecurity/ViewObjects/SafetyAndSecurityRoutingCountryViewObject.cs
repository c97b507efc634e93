/*
 * Wraps one routing-country entity so an itinerary grid can bind to its country code. The setter
 * writes to the entity and raises PropertyChanged. The object is created empty and gets its entity
 * through WrapEntity, which fits the new() plus WrapEntity pattern the declaration view object
 * uses to build its Itineraries list.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public class SafetyAndSecurityRoutingCountryViewObject : IEntityListViewObject<ISafetyAndSecurityRoutingCountry>, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Assigned only by WrapEntity; CountryCode and IsEmpty read through it, so it must be set
        /// first.
        /// </summary>
        private ISafetyAndSecurityRoutingCountry m_WrappedEntity;
        #endregion

        #region Methods

        public ISafetyAndSecurityRoutingCountry WrappedEntity
        {
            get
            {
                return m_WrappedEntity;
            }
        }

        public string CountryCode
        {
            // Exposed as CountryCode but stored in the entity's Country, and the notification uses
            // "CountryCode".
            get { return m_WrappedEntity.Country; }
            set
            {
                m_WrappedEntity.Country = value;
                OnPropertyChanged("CountryCode");
            }
        }

        #endregion

        #region IEntityListViewObject

        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // A null or "" country marks the row as blank, so RemoveBlankRows on the
                // declaration drops it from both Itineraries and the entity's list.
                return String.IsNullOrEmpty(CountryCode);
            }
        }

        #endregion

        #region IEntityListViewObject

        public void WrapEntity(ISafetyAndSecurityRoutingCountry domainObjectToWrap)
        {
            m_WrappedEntity = domainObjectToWrap;
        }
        #endregion

        #region INotifyPropertyChanged Members
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
