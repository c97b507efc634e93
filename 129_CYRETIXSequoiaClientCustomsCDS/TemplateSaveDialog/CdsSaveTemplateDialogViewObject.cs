/*
 * Holds the editable state of the save-template dialog for data binding. It raises PropertyChanged
 * for each edited field and flags itself dirty on any change. It also defines the argument object
 * passed to account lookups.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    public class CdsSaveTemplateDialogViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        private IAccountLookup m_TemplateAccount;

        private string m_Name;

        private string m_TemplateDescription;
        /// <summary>
        /// Plain auto-properties: unlike the three properties below, they raise no change
        /// notification and do not set IsDirty.
        /// </summary>
        public Guid AccountId { get; set; }

        public IEntityIdentifier TemplateEntityIdentifier { get; set; }

        public bool IsDirty { get; set; }

        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Derived from TemplateAccount, so they are null when no account is set and are notified
        /// from its setter.
        /// </summary>
        public string AccountDisplayShortCode { get { return TemplateAccount?.ShortCode; } }

        public string AccountDisplayName { get { return TemplateAccount?.Name; } }

        public IAccountLookup TemplateAccount
        {
            get { return m_TemplateAccount; }
            set
            {
                m_TemplateAccount = value;
                // Three notifications are raised because the two display properties are computed
                // from this one.
                OnPropertyChanged("TemplateAccount");
                OnPropertyChanged("AccountDisplayShortCode");
                OnPropertyChanged("AccountDisplayName");
            }
        }


        public string TemplateDescription
        {
            get { return m_TemplateDescription; }
            set
            {
                m_TemplateDescription = value;
                OnPropertyChanged("TemplateDescription");
            }
        }

        /// <summary>
        /// Every notifying setter routes through here, so any assignment, even of an equal value,
        /// sets IsDirty to true before listeners run.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            // Copied to a local so a handler removed between the null check and the call is not
            // invoked as null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Immutable after construction; IsManualLookup lets an empty filter still run the lookup
    /// instead of clearing the account.
    /// </summary>
    public class LookupAccountArgs
    {
        public string Filter { get; private set; }

        public bool IsManualLookup { get; private set; }

        public LookupAccountArgs(string filter, bool isManualLookup)
        {
            Filter = filter;
            IsManualLookup = isManualLookup;
        }
    }
}
