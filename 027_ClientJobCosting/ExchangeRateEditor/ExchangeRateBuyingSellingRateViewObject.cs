/*
 * Wraps an exchange-rate buying/selling rate entity so a bound form can edit it. Each rate and
 * date property reads from and writes to the wrapped entity. Every effective change raises
 * PropertyChanged and marks the object dirty. WrapEntity must be called before any property is
 * read, because every accessor dereferences the wrapped entity. Validate delegates to the entity's
 * own validation and caches the errors and the IsValid result on this object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    public class ExchangeRateBuyingSellingRateViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by WrapEntity; it is null until then.
        /// </summary>
        private IExchangeRateBuyingSellingRate m_WrappedEntity;

        public bool IsDirty { get; set; }

        public ISequoiaEntity WrappedEntity { get { return m_WrappedEntity; } }

        public decimal? SellingRate
        {
            get { return m_WrappedEntity.SellingRate; }
            set
            {
                // Equal values, including null against null, return early, so re-setting the same
                // rate neither raises an event nor marks the object dirty.
                if (value == m_WrappedEntity.SellingRate) return;
                m_WrappedEntity.SellingRate = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.SellingRate));
            }
        }

        public decimal? BuyingRate
        {
            get { return m_WrappedEntity.BuyingRate; }
            set
            {
                if (value == m_WrappedEntity.BuyingRate) return;
                m_WrappedEntity.BuyingRate = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.BuyingRate));
            }
        }

        public System.DateTime? ValidTo
        {
            get { return m_WrappedEntity.ValidTo; }
            set
            {
                if (value == m_WrappedEntity.ValidTo) return;
                m_WrappedEntity.ValidTo = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.ValidTo));
            }
        }

        public System.DateTime ValidFrom
        {
            get { return m_WrappedEntity.ValidFrom; }
            set
            {
                if (value == m_WrappedEntity.ValidFrom) return;
                m_WrappedEntity.ValidFrom = value;
                OnPropertyChanged(Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.ValidFrom));
            }
        }

        #region Validation

        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Errors are recomputed only while IsValidated is false, and this method never changes
        /// IsValidated. The IsValid notification is raised directly rather than through
        /// OnPropertyChanged, so validating never sets IsDirty.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // When a UI context is given, the notification is posted to that context
                        // asynchronously, so the handler may run after Validate has returned.
                        uiContext.SafeInvokeAsync(x=>PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y=>y.IsValid))));
                    }
                    else
                    {
                      PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x=>x.IsValid)));  
                    }
                }
            }
            return ValidationErrors;
        }

        #endregion

        /// <summary>
        /// UpdateAllProperties routes through OnPropertyChanged, which sets IsDirty, so the flag
        /// must be cleared afterwards for a freshly wrapped entity to start clean.
        /// </summary>
        public void WrapEntity(IExchangeRateBuyingSellingRate exchangeRateBuyingSellingRate)
        {
            m_WrappedEntity = exchangeRateBuyingSellingRate;
            UpdateAllProperties();
            IsDirty = false;
        }

        private void UpdateAllProperties()
        {
            // Raises a notification for every public instance property found by reflection,
            // including IsDirty, IsValid and WrappedEntity, not only the edited fields.
            foreach (var property in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                OnPropertyChanged(property.Name);
            }
        }

        #region PropertyChangedEvent

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            // Set even when nobody is subscribed, so dirtiness is tracked regardless of binding.
            IsDirty = true;
        }

        #endregion
    }
}
