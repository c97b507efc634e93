/*
 * Wraps one special-mention entity so a grid can bind to its coded value. The Code setter writes
 * to the entity's AdditionalInformationCoded and raises PropertyChanged. The object is created
 * empty and gets its entity through WrapEntity, and IsEmpty treats a missing code as a blank row.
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
    public class SafetyAndSecuritySpecialMentionViewObject : IEntityListViewObject<ISafetyAndSecuritySpecialMention>, INotifyPropertyChanged
    {
        
        #region Methods

        public ISafetyAndSecuritySpecialMention WrappedEntity { get; private set; }

        public int Order { get; set; }

        public bool IsEmpty
        {
            // A null or "" code makes the row blank; whitespace does not.
            get { return String.IsNullOrEmpty(Code); }
        }

        public string Code
        {
            // Exposed as Code but stored in AdditionalInformationCoded, and the notification uses
            // "Code".
            get { return WrappedEntity.AdditionalInformationCoded; }
            set
            {
                WrappedEntity.AdditionalInformationCoded = value;
                OnPropertyChanged("Code");
            }
        }

        #endregion

        public void WrapEntity(ISafetyAndSecuritySpecialMention domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        #region INotifyPropertyChanged Members
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
