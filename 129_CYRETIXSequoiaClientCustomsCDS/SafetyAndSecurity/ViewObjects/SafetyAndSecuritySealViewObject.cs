/*
 * Wraps one seal entity so a grid can bind to its seal number. The setter writes the value to the
 * entity's IdentificationNumber and raises PropertyChanged. The object is created empty and gets
 * its entity through WrapEntity, and the declaration view object uses that pattern to fill Seals.
 * IsEmpty lets RemoveBlankRows drop seals with no number.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public class SafetyAndSecuritySealViewObject : IEntityListViewObject<ISafetyAndSecuritySeal>, INotifyPropertyChanged
    {

        #region Private Fields

        /// <summary>
        /// Assigned only by WrapEntity; SealNumber and IsEmpty dereference it, so reading them
        /// before WrapEntity throws a NullReferenceException.
        /// </summary>
        private ISafetyAndSecuritySeal m_WrappedEntity;
        #endregion

        #region Properties

        public ISafetyAndSecuritySeal WrappedEntity
        {
            get
            {
                return m_WrappedEntity;
            }
        }

        public string SealNumber
        {
            // Exposed as SealNumber but stored in the entity's IdentificationNumber, and the
            // notification uses "SealNumber".
            get { return m_WrappedEntity.IdentificationNumber; }
            set
            {
                m_WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("SealNumber");
            }
        }

        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // Null or "" counts as blank, while a seal number made only of spaces is kept.
                return String.IsNullOrEmpty(SealNumber);
            }
        }
        
        #endregion

        #region Methods

        public void WrapEntity(ISafetyAndSecuritySeal domainObjectToWrap)
        {
            m_WrappedEntity = domainObjectToWrap;
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// This function is called by all properties in need of change 
        /// notification to the binding's consumer (the grid, in our case).
        /// </summary>
        /// <param name="propertyName">Name of property that called this</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
