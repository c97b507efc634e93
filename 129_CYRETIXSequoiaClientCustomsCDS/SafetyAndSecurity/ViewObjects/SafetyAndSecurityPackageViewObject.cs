/*
 * Wraps one package entity so a grid can bind to its type, package count, marks and piece count.
 * Each setter writes to the entity and raises PropertyChanged under the view property's name. The
 * object is created empty and gets its entity through WrapEntity, and IsEmpty decides whether the
 * row is blank.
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
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    public class SafetyAndSecurityPackageViewObject : IEntityListViewObject<ISafetyAndSecurityPackage>, INotifyPropertyChanged
    {

        #region Methods

        /// <summary>
        /// Assigned only through WrapEntity; every property dereferences it, so it must be set
        /// first.
        /// </summary>
        public ISafetyAndSecurityPackage WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Shown as Number but stored in the entity's NumberOfPackages, and the notification uses
        /// "Number".
        /// </summary>
        public int? Number
        {
            get { return WrappedEntity.NumberOfPackages; }
            set
            {
                WrappedEntity.NumberOfPackages = value;
                OnPropertyChanged("Number");
            }
        }

        public string Marks
        {
            get { return WrappedEntity.Marks; }
            set
            {
                WrappedEntity.Marks = value;
                OnPropertyChanged("Marks");
            }
        }

        public int? NumberOfPieces
        {
            get { return WrappedEntity.NumberOfPieces; }
            set
            {
                WrappedEntity.NumberOfPieces = value;
                OnPropertyChanged("NumberOfPieces");
            }
        }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // A row is blank only when Type and Marks are null or empty and the count is null or
            // 0; NumberOfPieces is not checked. For example, Type "", Number 0, Marks null and
            // NumberOfPieces 5 still counts as empty.
            get { return String.IsNullOrEmpty(Type) && (Number == 0 || Number == null) && String.IsNullOrEmpty(Marks); }
        }
        #endregion
        
        #region IEntityListViewObject

        public void WrapEntity(ISafetyAndSecurityPackage domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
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
