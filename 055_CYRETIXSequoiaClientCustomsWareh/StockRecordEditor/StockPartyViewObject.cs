/*
 * Wraps one stock party entity as an editable, bindable view object. It carries its own copies of
 * the party's name, EORI, short code, address and country. Each setter raises PropertyChanged only
 * when the value really changes, so bound editors refresh without redundant events. Validate runs
 * the wrapped entity's own validation, records the error list and the valid flag, and raises the
 * IsValid notification on the UI thread when a synchronizing context is given. WrappedEntity
 * exposes the underlying entity to code that works with the ISequoiaEntityWrapper interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class StockPartyViewObject : INotifyPropertyChanged, IHasDirtyData, ISequoiaEntityWrapper
    {
        #region fields
        /// <summary>
        /// The entity that Validate checks and that WrappedEntity returns; it is read-only, so the
        /// wrapper never switches to another party.
        /// </summary>
        private readonly IStockParty m_WrappedStockParty;

        #endregion

        #region cntr
        public StockPartyViewObject(IStockParty stockParty)
        {
            // Only the reference is kept here; the editable properties below start at their
            // default values (null) until set.
            m_WrappedStockParty = stockParty;
        }
        #endregion

        #region edit support properties
        #region dirty property

        private bool m_IsDirty;

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedStockParty; }
        }
        public bool IsDirty
        {
            get
            {
                return m_IsDirty;
            }
            set
            {
                // Unchanged values return early so no PropertyChanged event fires, which keeps
                // bound controls from refreshing needlessly.
                if (m_IsDirty == value)
                {
                    return;
                }
                m_IsDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }
        #endregion
        #region is valid property
        /// <summary>
        /// Nullable so that null can stand for "not yet known" apart from true or false; Validate
        /// sets it from the error count.
        /// </summary>
        private bool? m_IsValid;

        public bool? IsValid
        {
            get
            {
                return m_IsValid;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal, so setting null over null raises no
                // event.
                if (Nullable.Equals(m_IsValid, value))
                {
                    return;
                }
                m_IsValid = value;
                OnPropertyChanged("IsValid");
            }
        }
        #endregion
        #region is validated property
        private bool m_IsValidated;

        public bool IsValidated
        {
            get
            {
                return m_IsValidated;
            }
            set
            {
                if (m_IsValidated == value)
                {
                    return;
                }
                m_IsValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }
        #endregion
        #region validation errors property
        private IList<IValidationError> m_ValidationErrors;

        public IList<IValidationError> ValidationErrors
        {
            get
            {
                return m_ValidationErrors;
            }
            set
            {
                // This is a reference comparison: assigning a new list with the same errors still
                // counts as a change and notifies.
                if (m_ValidationErrors == value)
                {
                    return;
                }
                m_ValidationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }
        #endregion
        #endregion

        #region entity properties
        #region AccountId property
        private Guid? m_AccountId;

        /// <summary>
        /// Marked for persistence with no length limit, unlike the string properties below.
        /// </summary>
        [Persist]
        public Guid? AccountId
        {
            get
            {
                return m_AccountId;
            }
            set
            {
                if (Nullable.Equals(m_AccountId, value))
                {
                    return;
                }
                m_AccountId = value;
                OnPropertyChanged("AccountId");
            }
        }
        #endregion
        #region Eori property
        private string m_Eori;

        [Persist(MaximumLength = 30)]
        [DisplayName("EORI")]
        public string Eori
        {
            get
            {
                return m_Eori;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "gb123" to "GB123" counts as a
                // change and raises an event.
                if (string.Equals(m_Eori, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_Eori = value;
                OnPropertyChanged("Eori");
            }
        }
        #endregion
        #region Name property

        private string m_Name;

        /// <summary>
        /// The only property flagged IsRequired, with a 35 character limit.
        /// </summary>
        [Persist(MaximumLength = 35, IsRequired = true)]
        [DisplayName("Name")]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (string.Equals(m_Name, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }
        #endregion
        #region ShortCode property

        private string m_ShortCode;

        [Persist(MaximumLength = 20)]
        [DisplayName("Short code")]
        public string ShortCode
        {
            get
            {
                return m_ShortCode;
            }
            set
            {
                if (string.Equals(m_ShortCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_ShortCode = value;
                OnPropertyChanged("ShortCode");
            }
        }
        #endregion
        #region Street property

        private string m_Street;

        [Persist(MaximumLength = 35)]
        [DisplayName("Street")]
        public string Street
        {
            get
            {
                return m_Street;
            }
            set
            {
                if (string.Equals(m_Street, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_Street = value;
                OnPropertyChanged("Street");
            }
        }
        #endregion
        #region City property

        private string m_City;

        [Persist(MaximumLength = 35)]
        [DisplayName("City")]
        public string City
        {
            get
            {
                return m_City;
            }
            set
            {
                if (string.Equals(m_City, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_City = value;
                OnPropertyChanged("City");
            }
        }
        #endregion
        #region State property

        private string m_State;

        [Persist(MaximumLength = 35)]
        [DisplayName("State")]
        public string State
        {
            get
            {
                return m_State;
            }
            set
            {
                if (string.Equals(m_State, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_State = value;
                OnPropertyChanged("State");
            }
        }
        #endregion
        #region PostCode property

        private string m_PostCode;

        [Persist(MaximumLength = 35)]
        [DisplayName("Postcode")]
        public string PostCode
        {
            get
            {
                return m_PostCode;
            }
            set
            {
                if (string.Equals(m_PostCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_PostCode = value;
                OnPropertyChanged("PostCode");
            }
        }
        #endregion

        #region CountryCode property

        /// <summary>
        /// Read-only and derived from Country, so it has no field or Persist attribute of its own.
        /// </summary>
        public string CountryCode
        {
            get
            {
                if (Country != null)
                {
                    return Country.IsoCode;
                }

                // With no country selected, bindings get an empty string rather than null.
                return string.Empty;
            }
        }
        #endregion

        #region Country property
        private ICountryLookup m_Country;

        [Persist]
        [CountryLookup]
        public ICountryLookup Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                // Lookups are compared by reference, so a different instance for the same country
                // still counts as a change.
                if (m_Country == value)
                {
                    return;
                }
                m_Country = value;
                // CountryCode is derived from Country, so its change is announced here too, or
                // anything bound to CountryCode would show a stale code.
                OnPropertyChanged("CountryCode");
                OnPropertyChanged("Country");
            }
        }

        #endregion
        #endregion

        #region validation
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            // Work is skipped once IsValidated is true; the call then returns whatever
            // ValidationErrors already holds, which is null if it was never set.
            if (!IsValidated)
            {
                // The wrapped entity is validated, not this view object's property values; ToList
                // materializes the results so Any and callers see one fixed list.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // For example, two returned errors give IsValid false, and an empty result gives
                // true.
                IsValid = !ValidationErrors.Any();

                // The IsValid setter has already notified on a change; this raises IsValid again
                // even when the value stayed the same, so listeners always hear about a completed
                // validation.
                if (PropertyChanged != null)
                {
                    // With a UI context the event is raised asynchronously through
                    // SafeInvokeAsync, so handlers that touch controls run on the UI thread while
                    // this method returns at once.
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));

                }
            }
            return ValidationErrors;
        }
        #endregion

        #region property changed support
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so that subclasses can add behaviour when any property changes.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
