/*
 * Wraps one produced-document entity so a grid can bind to its type and reference. Each setter
 * writes straight to the entity and raises PropertyChanged under the same name. The object is
 * created empty and gets its entity through WrapEntity, and IsEmpty flags rows where both fields
 * are blank.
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
    public class SafetyAndSecurityProducedDocumentViewObject : IEntityListViewObject<ISafetyAndSecurityDocument>, INotifyPropertyChanged
    {

        #region Methods

        /// <summary>
        /// Assigned only through WrapEntity; Type and Reference dereference it, so it must be set
        /// before they are used.
        /// </summary>
        public ISafetyAndSecurityDocument WrappedEntity { get; private set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Reference
        {
            get { return WrappedEntity.Reference; }
            set
            {
                WrappedEntity.Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // The row is empty only when both fields are null or ""; with Type "" and Reference
            // "A1" it is kept.
            get { return String.IsNullOrEmpty(Type) && String.IsNullOrEmpty(Reference); }
        }
        #endregion

        #region IEntityListViewObject

        public void WrapEntity(ISafetyAndSecurityDocument domainObjectToWrap)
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
